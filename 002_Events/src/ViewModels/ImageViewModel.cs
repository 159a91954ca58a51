/*
 * Wraps one image entity for display, exposing the file-name part of its path and a description
 * that is never null; instances are built through CreateForEntity.
 */
using System.Linq;
using Events.Domain;

namespace Events.ViewModels
{
    public class ImageViewModel : BaseViewModel
    {
        private ImageInfoEntity _imageEntity;

        public ImageViewModel()
        {
        }

        public string Image
        {
            get
            {
                if (_imageEntity.ImageName == null)
                    return null;
                // Keeps only the text after the last slash, e.g. "photos/party/a.jpg" gives
                // "a.jpg"; a name without a slash comes back whole.
                return _imageEntity.ImageName.Split('/').Last();
            }
        }

        public string ImageDescription
        {
            get { return _imageEntity.ImageDescription ?? string.Empty; }
        }


        public static ImageViewModel CreateForEntity(ImageInfoEntity item)
        {
            // Both properties dereference the entity, so instances need to come from this factory,
            // which fills the private field.
            var fileitem = new ImageViewModel {_imageEntity = item};
            return fileitem;
        }
    }
}
