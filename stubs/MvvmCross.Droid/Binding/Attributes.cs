// Stand-in of MvvmCross's binding attributes: marks a bindable property MvvmCross clears when the binding ends.
using System;

namespace Cirrious.MvvmCross.Binding.Attributes
{
    [AttributeUsage(AttributeTargets.Property)]
    public class MvxSetToNullAfterBindingAttribute : Attribute
    {
    }
}

namespace Cirrious.MvvmCross.Binding.Droid.Targets
{
    // Custom target bindings are not registered by the app; the binding engine sets view members by reflection.
    internal static class MvxAndroidTargetBindingNamespace
    {
    }
}
