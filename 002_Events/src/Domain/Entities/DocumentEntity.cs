/*
 * Stored document record mapped to the documents table. The JSON keys title, url, filename and
 * expectedSize fill its properties, and its binding marks it as the entity for documents data.
 */
using Events.Data;
using Newtonsoft.Json;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;

namespace Events.Domain.Entities
{
	[DataBinding("documents", DataProcessorType.Entity)]
	[Table("documents")]
    public class DocumentEntity : Entity
	{
		public DocumentEntity ()
		{
			
		}

		[JsonProperty ("title")]
		public string Name { get; internal set; }

		[JsonProperty ("url")]
		public string UrlPath { get; internal set; }

		[JsonProperty ("filename")]
		public string FileName { get; internal set; }

		[JsonProperty ("expectedSize")]
		public long ExpectedSize { get; internal set; }
	}
}
