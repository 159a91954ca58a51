/*
 * Declares OnFragmentLoad, a delegate with no parameters and no return value.
 */
namespace Events.Android.Views
{
    public delegate void OnFragmentLoad();
}
