/*
 * Generic view model base that wraps a model object. Replacing the model raises PropertyChanged
 * for every public property whose value changed, and equality and hashing follow the wrapped
 * model.
 */
using System;

using System.Linq;
using System.Reflection;
using System.ComponentModel;


namespace GoogleRadar.ViewModel {
    // Model, with its attributes, is declared in IViewModel.cs.
    public partial interface IViewModel<TModel> : IViewModel, INotifyPropertyChanged where TModel : class {
        /// <summary>
        /// ViewModelBase implements this by comparing the wrapped models.
        /// </summary>
        bool Equals(IViewModel<TModel> other);
    }

    public abstract class ViewModelBase<TModel> : ViewModelBase, IViewModel<TModel> where TModel : class {
        #region Type Declarations

        #endregion

        #region Fields

        private TModel model;

        #endregion

        #region Constructors

        protected ViewModelBase(TModel model) {
            this.model = model;
        }

        #endregion

        #region Properties

        [Bindable(false)]
        [Browsable(false)]
        public TModel Model {
            get { return model; }
            set {
                // Because TModel is constrained to class, == compares references here, so an equal
                // but distinct model still goes through the change scan.
                if (Model == value)
                    return;

                // Snapshots every public instance property's value before the swap. The loop pairs
                // these values index by index with a second GetProperties call. Model itself is
                // included, so its own change is announced too.
                var props =
                   (from p in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    select p.GetValue(this, null)).ToList().GetEnumerator();

                model = value;

                foreach (var property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
                    props.MoveNext();
                    var original = props.Current;
                    var current = property.GetValue(this, null);

                    // A change from null to a value, from a value to null, or between values that
                    // are not Equal counts as changed; for example "a" becoming null raises the
                    // event.
                    if (((original == null) && (current != null)) ||
                        ((original != null) && (current == null)) ||
                        ((original != null) && !(original.Equals(current))))
                        OnPropertyChanged(property.Name);
                }
            }
        }

        #endregion

        #region Event Handlers

        #endregion

        #region Helper methods

        public override int GetHashCode() {
            return Model == null ? 0 : Model.GetHashCode();
        }

        public override bool Equals(object obj) {
            if (obj == null)
                return false;

            IViewModel<TModel> viewModel = obj as IViewModel<TModel>;

            return ((viewModel != null) && (Equals(viewModel)));
        }

        /// <summary>
        /// Two view models with null models are equal, and a null model never equals a non-null
        /// one.
        /// </summary>
        public bool Equals(IViewModel<TModel> other) {
            if (other != null)
                if (Model == null)
                    return (Model == other.Model);
                else
                    return (Model.Equals(other.Model));
            else
                return (false);
        }

        #endregion
    }
}
