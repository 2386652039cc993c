// Stand-in for the maker's translation editor AbFlexTransEditor.exe, which GoogleClean's general
// settings start as "AbFlexTransEditor.exe default": it opens lang\<argument>.lang beside it (read
// and written by AbFlexTrans), shows its keys and texts, lets a text be edited and saves the file.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AbFlexTrans;

namespace AbFlexTransEditor
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lang", (args.Length > 0 ? args[0] : "default") + ".lang");
            if (!File.Exists(file))
            {
                MessageBox.Show(file + " not found.", "AbFlexTransEditor");
                return;
            }
            LanguageInfo info = AbFlexTrans.AbFlexTrans.LoadFromFile(file);
            var grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ColumnCount = 2 };
            grid.Columns[0].HeaderText = "Key";
            grid.Columns[0].ReadOnly = true;
            grid.Columns[0].Width = 250;
            grid.Columns[1].HeaderText = "Text";
            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            foreach (var entry in info.Entries.OrderBy(e => e.Key, StringComparer.Ordinal))
            {
                grid.Rows.Add(entry.Key, entry.Value);
            }
            var save = new Button { Text = "Save", Dock = DockStyle.Bottom };
            save.Click += delegate
            {
                grid.EndEdit();
                foreach (DataGridViewRow row in grid.Rows)
                {
                    info.Entries[(string)row.Cells[0].Value] = (string)row.Cells[1].Value ?? "";
                }
                AbFlexTrans.AbFlexTrans.WriteToFile(info, file);
            };
            var form = new Form { Text = "AbFlexTransEditor - " + file, Width = 900, Height = 600 };
            form.Controls.Add(grid);
            form.Controls.Add(save);
            Application.Run(form);
        }
    }
}
