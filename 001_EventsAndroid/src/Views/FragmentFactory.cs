/*
 * Creates a fragment by type through its parameterless constructor, after checking that BaseView
 * appears somewhere in the type's base chain.
 */
namespace Events.Android.Views
{
    using System;
    using System.Linq;
    using System.Reflection;

    public class FragmentFactory
    {
        public BaseView CreateFragment(Type type)
        {
            CheckType(type);
            var fragment = (BaseView)Activator.CreateInstance(type);
            return fragment;
        }

        private void CheckType(Type type)
        {
            var baseType = type;
            bool isBasedOnBaseFragment = false;
            // Walks every base type up to object. Because the walk starts at the parent, BaseView
            // itself fails the check and only its subclasses pass.
            do
            {
                baseType = baseType.BaseType;
                if (baseType == typeof(BaseView))
                {
                    isBasedOnBaseFragment = true;
                }

            } while (baseType != null);

            if (!isBasedOnBaseFragment)
            {
                throw new Exception(string.Format("Type `{0}' must be based on BaseFragment!", type.Name));
            }
        }

        private bool CheckSingleton(Type type)
        {
            // Checks for SingletonFragmentAttribute, including inherited ones.
            return type.GetCustomAttributes(typeof(SingletonFragmentAttribute), true).Any();
        }
    }
}
