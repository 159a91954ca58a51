/*
 * Picture entry for the afterparty table and entity binding, made of a file path, a caption and a
 * sort order.
 */
using Events.Data;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Newtonsoft.Json;

namespace Events.Domain
{
	[Table("afterparty")]
	[DataBinding("afterparty", DataProcessorType.Entity)]
	public class ImageInfoEntity : Entities.Entity
	{
		public ImageInfoEntity ()
		{
		}

		[JsonProperty("ImagePath")]
		public string ImageName
		{
			get { return _imageName; }
			set { _imageName = value; }
		}

		[JsonProperty("Description")]
		public string ImageDescription
		{
			get { return _imageDescription; }
			set { _imageDescription = value; }
		}

		[JsonProperty("Order")]
		public int Order
		{
			get { return _order; }
			set { _order = value; }
		}

		/// <summary>
		/// Order does not take part in equality. Names and captions are compared with ordinal
		/// string.Equals, where two nulls count as equal.
		/// </summary>
		public bool Equals(ImageInfoEntity s)
		{
			return base.Equals (s) && string.Equals (s.ImageName, ImageName) && string.Equals (s.ImageDescription, ImageDescription);
		}

		private string _imageName;
		private string _imageDescription;
		private int _order;
	}
}
