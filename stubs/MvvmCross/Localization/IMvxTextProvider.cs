// Stand-in of MvvmCross's Localization namespace: the text provider contract for localized strings.
namespace Cirrious.MvvmCross.Localization
{
    public interface IMvxTextProvider
    {
        string GetText(string namespaceKey, string typeKey, string name);
    }
}
