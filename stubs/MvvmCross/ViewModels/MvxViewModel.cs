// Stand-in of MvvmCross's view model base: lifecycle hooks (Init/ReloadState/Start/SaveState) over bundles.
namespace Cirrious.MvvmCross.ViewModels
{
    public interface IMvxViewModel
    {
        void Init(IMvxBundle parameters);
        void ReloadState(IMvxBundle state);
        void Start();
        void SaveState(IMvxBundle state);
        MvxRequestedBy RequestedBy { get; set; }
    }

    public abstract class MvxViewModel : MvxNavigatingObject, IMvxViewModel
    {
        public MvxRequestedBy RequestedBy { get; set; }

        public void Init(IMvxBundle parameters)
        {
            InitFromBundle(parameters);
        }

        public void ReloadState(IMvxBundle state)
        {
            ReloadFromBundle(state);
        }

        public virtual void Start()
        {
        }

        public void SaveState(IMvxBundle state)
        {
            SaveStateToBundle(state);
        }

        protected virtual void InitFromBundle(IMvxBundle parameters)
        {
        }

        protected virtual void ReloadFromBundle(IMvxBundle state)
        {
        }

        protected virtual void SaveStateToBundle(IMvxBundle bundle)
        {
        }
    }

    public static class MvxViewModelExtensions
    {
        /// <summary>
        /// MvvmCross also adds the properties of objects returned by parameterless SaveState
        /// methods; here only SaveStateToBundle fills the bundle.
        /// </summary>
        public static IMvxBundle SaveStateBundle(this IMvxViewModel viewModel)
        {
            var bundle = new MvxBundle();
            viewModel.SaveState(bundle);
            return bundle;
        }
    }
}
