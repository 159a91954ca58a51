/*
 * Supplies the about page as HTML text. It looks for about.html in the current conference's
 * resources, falls back to the bundled copy, and reads the whole file into a string. If neither
 * exists, it returns null. The mime type and encoding constants are exposed for the view that
 * renders this content.
 */
#region

using System.IO;
using Events.EVResource;

#endregion

namespace Events.ViewModels
{
    public class AboutDescriptionViewModel : BaseViewModel
    {
        public const string ContentMimeType = "text/html";
        public const string ContentEncoding = "UTF-8";

        public AboutDescriptionViewModel()
        {
        }

        public string HtmlContent
        {
            // Each read of this property opens and reads the resource again; nothing is cached.
            get
            {
                IResource resource = EVResources.CurrentConferenceResources.GetResource("about.html");

                if (!resource.Exists)
                    resource = EVBundle.Instance.GetBundleResource("about.html");

                string result = null;
                if (resource.Exists)
                {
                    using (var stream = resource.Open())
                    {
                        // StreamReader uses its default encoding detection here, not the
                        // ContentEncoding constant.
                        using (var reader = new StreamReader(stream))
                        {
                            result = reader.ReadToEnd();
                        }
                    }
                }

                return result;
            }
        }

        public override string Title
        {
            get { return Strings.Title_about; }
        }
    }
}
