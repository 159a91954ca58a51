/*
 * Opens a file in whichever installed app handles its type. A MIME type comes from the file
 * extension. The file is then copied into the current activity's external files directory, and a
 * view intent for that copy is started if the package manager resolves an activity for it. A
 * missing MIME type and a missing app both end in a short toast saying the file is unsupported.
 * The activity provider and file store are taken from the MvvmCross container when the service is
 * built.
 */
using System.IO;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.Webkit;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Droid.Platform;
using Events.Services;
using Java.IO;
using Cirrious.MvvmCross.Plugins.File;

namespace Events.Android.Services
{
    public sealed class FileOpenService : IFileOpenService
    {
        private const string LTAG = "FileOpenService";
        private readonly IMvxAndroidCurrentTopActivity _topActivityProvider;
        private readonly IMvxFileStore _fileStore;

        public FileOpenService()
        {
            _topActivityProvider = Mvx.Resolve<IMvxAndroidCurrentTopActivity>();
            _fileStore = Mvx.Resolve<IMvxFileStore>();
        }

        void IFileOpenService.OpenFile(string fullPath)
        {
            var name = Path.GetFileName(fullPath);
            var ext = Path.GetExtension(name);
            // GetExtension keeps the leading dot, so "report.pdf" gives ".pdf" and the lookup gets
            // "pdf". A name without an extension passes null, which leads to the unsupported-file
            // toast.
            var mime = MimeTypeMap.Singleton.GetMimeTypeFromExtension(string.IsNullOrEmpty(ext) ? null : ext.Substring(1));

            if (string.IsNullOrWhiteSpace(mime))
            {
                Log.Debug(LTAG, "mime is null: break");
                ShowUnsupportedFileError();
                return;
            }

            using (var file = CopyFile(fullPath))
            using (var intent = new Intent(Intent.ActionView))
            {
                intent.SetDataAndType(Uri.FromFile(file), mime);
                intent.SetFlags(ActivityFlags.NewTask);

                using (var pm = _topActivityProvider.Activity.ApplicationContext.PackageManager)
                {
                    // A null result means no installed activity accepts this data and MIME type,
                    // which picks the toast branch below.
                    var resolveInfo = pm.ResolveActivity(intent, PackageInfoFlags.Activities);

                    if (resolveInfo != null)
                    {
                        Log.Debug(LTAG, string.Format("Found application for file: {0}",
                            pm.GetApplicationLabel(resolveInfo.ActivityInfo.ApplicationInfo)));

                        resolveInfo.Dispose();

                        _topActivityProvider.Activity.StartActivity(intent);
                    }
                    else
                    {
                        Log.Debug(LTAG, string.Format("No application for file type {0} found", mime));
                        ShowUnsupportedFileError();
                    }
                }
            }
        }

        private void ShowUnsupportedFileError()
        {
            Toast.MakeText(_topActivityProvider.Activity.ApplicationContext,
                Strings.Error_unsupportedFile,
                ToastLength.Short).Show();
        }

        private Java.IO.File CopyFile(string fullPath)
        {
            var name = Path.GetFileName(fullPath);
            // The copy keeps only the bare file name, so two sources with the same name end up at
            // the same target path.
            var fileOut = Path.Combine(_topActivityProvider.Activity.GetExternalFilesDir(null).AbsolutePath, name);

            _fileStore.TryReadBinaryFile(fullPath, @in =>
            {
                _fileStore.WriteFile(fileOut, @out => @in.CopyTo(@out, 4096));
                return true;
            });

            return new Java.IO.File(fileOut);
        }
    }
}
