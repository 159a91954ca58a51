/*
 * Loads one image resource off the UI thread as a managed bitmap drawable, first from the shared
 * memory cache and otherwise by decoding it. Decoding runs in two passes: a bounds-only pass sizes
 * the image, picks a sample size and tries to reuse a spare bitmap, then a full pass decodes the
 * pixels, which are scaled to the target size when the calculator gives one. The result goes to
 * the callback on the UI thread unless the loader was cancelled.
 */
using System;
using System.IO;
using Android.Graphics;
using Android.OS;
using Events.Android.Utils;
using Events.Android.Utils.Images;

namespace Events.Android
{
	public class ManagedImageLoader : AsyncTask<Java.Lang.Void, Java.Lang.Void, ManagedBitmapDrawable>
	{
		private const string LTAG = "ManagedImageLoader";
		public delegate void ManagedImageLoaderCallback(ManagedBitmapDrawable image);
		private readonly ManagedImageLoaderCallback _callback;
		private readonly IResource _resource;
		private readonly Dimension _dimensions;
		private bool _cancelled;

		public ManagedImageLoader(ManagedImageLoaderCallback callback, IResource resource, Dimension dimension)
		{
			_callback = callback;
			_resource = resource;
			_dimensions = dimension;
		}

		public ManagedImageLoader(ManagedImageLoaderCallback callback, IResource resource) : this(callback, resource, Dimension.Empty)
		{

		}

		public ManagedImageLoader(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
			: base(handle, transfer)
		{
		}

		private static BitmapFactory.Options PrepareBitmapOptions(IResource resource, ref Dimension dim)
		{
			var options = new BitmapFactory.Options();
			options.InJustDecodeBounds = true;
			using (Stream stream = resource.Open())
			{
				BitmapFactory.DecodeStream(stream, null, options);
			}

			// No target size means no subsampling; with a target, the calculator picks the factor
			// from the bounds just read.
			options.InSampleSize = !dim.IsEmpty ? ScaleCalculator.CalculateInSampleSize(options, dim) : 1;
			options.InJustDecodeBounds = false;
			AddInBitmapOptions(options);
			// An empty target is then filled with the image's own pixel size, so the scaling step
			// always gets a non-empty size.
			if (dim.IsEmpty)
			{
				dim.Height = options.OutHeight;
				dim.Width = options.OutWidth;
			}
			return options;
		}

		private static ManagedBitmapDrawable GetScaledIfPossible(Bitmap source, Dimension dim, string key)
		{
			if (source == null)
				throw new ArgumentNullException("source");

			if (dim.Equals(default(Dimension)))
				throw new ArgumentNullException("dim");
			var scaled = ScaleBitmap(source, dim);
			var bitmap = new ManagedBitmapDrawable(scaled ?? source);

			if (scaled != null)
				ImagesCache.Instance.AddBitmapToReusableSet(source, null);
			return bitmap;
		}

		private static Bitmap ScaleBitmap(Bitmap source, Dimension dimension)
		{
			Dimension data = ScaleCalculator.ScaledDimensions(source, dimension);
			return Dimension.IsMpty(data) == false ? Bitmap.CreateScaledBitmap(source, (int) data.Width, (int) data.Height, true)  : null;
		}

		private static void AddInBitmapOptions(BitmapFactory.Options options)
		{
			options.InMutable = true;
			Bitmap inBitmap = ImagesCache.Instance.GetBitmapFromReusableSet(options);
			// A spare bitmap is reused only when it is at least as wide as the image; otherwise it
			// is recycled and released here.
			if (inBitmap != null && options.OutWidth > 0 && inBitmap.Width >= options.OutWidth)
			{
				options.InBitmap = inBitmap;
			}
			else if (inBitmap != null)
			{
				inBitmap.Recycle();
				inBitmap.Dispose();
			}
		}

		private static ManagedBitmapDrawable DecodeBitmap(IResource resource, Dimension dimension)
		{
			if (resource == null || !resource.Exists)
				return null;
			var dim = new Dimension(dimension);
			using(var options = PrepareBitmapOptions(resource, ref dim))
			{
				Bitmap bitmaps = null;

				using (Stream stream = resource.Open())
				{
					bitmaps = BitmapFactory.DecodeStream(stream, null, options);
				}

				if (bitmaps == null)
					return null;
				return GetScaledIfPossible(bitmaps, dim, resource.Id);
			}
		}

		protected override ManagedBitmapDrawable RunInBackground(params Java.Lang.Void[] @params)
		{
			ManagedBitmapDrawable result = ImagesCache.Instance.GetBitmapFromMemoryCache(_resource.Id) as ManagedBitmapDrawable;

			if (result != null)
			{
				// A cached drawable is marked shown right away, before it reaches the UI thread.
				result.SetIsDisplayed(true);
			}
			else
			{
				result = DecodeBitmap(_resource, _dimensions);
				if (result != null)
					ImagesCache.Instance.AddBitmapToMemoryCache(_resource.Id, result);
			}

			return result;
		}

		protected override void OnPostExecute(ManagedBitmapDrawable result)
		{
			if (result == null) return;
			// Cancel only sets this flag. The background decode still runs and its result stays
			// cached; it just never reaches the callback.
			if (_cancelled) return;

			_callback(result);
			result.SetIsDisplayed(true);
		}

		public void Cancel()
		{
			_cancelled = true;
		}
	}
}
