/*
 * Stored map point with a title and float coordinates, read from the JSON keys Title, Lat and Lng.
 * Float keeps about seven significant digits of each coordinate.
 */
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Newtonsoft.Json;
using Events;
using Events.Data;

namespace Events.Domain.Entities
{
    [Table("MapPointEntity")]
    public class MapPointEntity : Entity
    {
        public MapPointEntity()
        {
        }
        
        [JsonProperty("Title")]
        public string Title { get; set; }
        
        [JsonProperty("Lat")]
        public float Latitude { get; set;}
        
        [JsonProperty ("Lng")]
        public float Longitude { get; set;}
    }
}
