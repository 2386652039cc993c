/*
 * Adds a wrapped model to ViewModelBase. Setting Model to a different instance snapshots every
 * public instance property of the concrete view model, swaps the model, reads the properties again
 * and raises PropertyChanged for each one whose value changed. Properties that forward to the
 * model therefore notify without code of their own. Equality and hash code follow the model.
 */
namespace GDesktopFilesEncrypter.ViewModel
{
    #region Using

    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System;

    #endregion

    public abstract class ViewModelBase<TModel> : ViewModelBase, IViewModel<TModel>
        where TModel : class
    {
        #region Fields

        private TModel model;

        #endregion



        #region Constructor

        protected ViewModelBase(TModel model)
        {
            this.model = model;
        }

        #endregion
        

        #region Properties

        [Browsable(false), Bindable(false)]
        public TModel Model
        {
            get { return model; }
            // oldValues is read in the same order as properties, since both come from one array. A
            // property is reported when exactly one of its two values is null, or when Equals says
            // they differ. For example, a Name getter returning model.Name reports "Name" when the
            // old model's Name is "a" and the new one's is "b", and stays silent when both are
            // null. Model itself is among the properties and is reported unless the two models are
            // Equal.
            set
            {
                // Because TModel is constrained to class, this compares references, so assigning
                // the same instance does nothing even if its contents have changed.
                if (this.Model != value)
                {
                    PropertyInfo[] properties = this.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
                    var oldValues = (from p in properties select p.GetValue(this, null)).ToList().GetEnumerator();

                    this.model = value;

                    foreach (var property in properties)
                    {
                        oldValues.MoveNext();
                        object before = oldValues.Current;
                        object after = property.GetValue(this, null);

                        if (before == null && after != null || before != null && after == null || before != null && before.Equals(after) == false)
                        {
                            this.OnPropertyChanged(property.Name);
                        }
                    }
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Hash and equality follow the wrapped model, so two view models over equal models are
        /// equal. A null model hashes to 0.
        /// </summary>
        public override int GetHashCode() {
            return this.Model == null ? 0 : this.Model.GetHashCode();
        }

        /// <summary>
        /// Accepts any IViewModel&lt;TModel&gt;, not only this class, and passes it to the typed
        /// overload.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) return false;
            IViewModel<TModel> viewModel = obj as IViewModel<TModel>;
            if (viewModel == null) return false;
            return this.Equals(viewModel);
        }

        /// <summary>
        /// When this model is null, the result is true only if the other model is also null;
        /// otherwise the model's own Equals decides.
        /// </summary>
        public bool Equals(IViewModel<TModel> other) {
            if (other == null) return false;

            if (this.Model == null) {
                return this.Model == other.Model;
            } else {
                return this.Model.Equals(other.Model);
            }
        }

        #endregion
    }
}
