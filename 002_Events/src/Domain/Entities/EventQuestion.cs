using System;
using Events.Services;
using Newtonsoft.Json;

namespace Events.Domain.Entities
{
    public class EventQuestion
    {
        public enum UserType
        {
            None = 0, Facebook, Twitter
        }

		#region Properties

		#region Identifiers

		/// <summary>
		/// The id of a question. Currently assigned by the server.
		/// </summary>
		public string Id { get { return _id; } set { _id = value; } }
		private string _id;

		/// <summary>
		/// The id of the event this question is associated with.
		/// </summary>
		public int EventId { get { return _eventId; } set { _eventId = value; } }
		private int _eventId;

		/// <summary>
		/// The id of the conference associated with this question.
		/// </summary>
		public uint? ConferenceId { get { return _conferenceId; } set { _conferenceId = value; } }
		private uint? _conferenceId;

		/// <summary>
		/// The date of the question
		/// </summary>
		public DateTime Timestamp { get { return _timestamp; } set { _timestamp = value; } }
		private DateTime _timestamp;
			

		public DateTime __createdAt { get { return _createdAt; } set { _createdAt = value; } }
		DateTime _createdAt;

		#endregion

		#region Actor

		/// <summary>
		/// Gets or sets user identifier.
		/// </summary>
		/// <value>User identifier.</value>
		public string UserId { get { return _userId; } set { _userId = value; } }
		private string _userId;

		/// <summary>
		/// Gets or sets the name of the user.
		/// </summary>
		/// <value>The name of the user.</value>
		public string UserName { get { return _userName; } set { _userName = value; } }
		private string _userName;

		/// <summary>
		/// Gets or sets the thumbnail URL.
		/// </summary>
		/// <value>The thumbnail URL.</value>
		public string UserThumbnailUrl { get { return _userThumbnailUrl; } set { _userThumbnailUrl = value; } }
		private string _userThumbnailUrl;

		#endregion

		#region Question statistics

		/// <summary>
		/// The number of likes this question accumulated
		/// </summary>
		public int LikeCount { get { return _likeCount; } set { _likeCount = value; } }
		private int _likeCount;

		#endregion

		#region Question data

		/// <summary>
		/// The actual question string.
		/// </summary>
		/// <value>The question.</value>
		public string Question { get { return _question; } set { _question = value; } }
		private string _question;

		#endregion

		#endregion
	

		/// <summary>
		/// Prepares a question for sending: clears server-owned fields, then returns false if the
		/// question text or user name is null or empty. The reset fields are changed even when
		/// validation fails.
		/// </summary>
		public bool Sanitize()
		{
			// Replaces a null thumbnail with an empty string so the value sent is never null.
			UserThumbnailUrl = UserThumbnailUrl ?? string.Empty;
			// Likes are counted elsewhere, so a new question always starts at zero.
			LikeCount = 0;
			Id = null; // This is server-generated so shouldn't have one
			// Validate question
			if (Question == null || Question.Length <= 0)
			{
				return false;
			}
			// Validate user info
			if (UserName == null || UserName.Length <= 0)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Update this EventQuestion instance with values from another EventQuestion instance.
		/// </summary>
		/// <param name="other">Other.</param>
		internal void Update(EventQuestion other)
		{
			EventId = other.EventId;
			Question = other.Question;
			Timestamp = other.Timestamp;
			UserId = other.UserId;
			UserName = other.UserName;
			UserThumbnailUrl = other.UserThumbnailUrl;
			LikeCount = other.LikeCount;
		}

		#region Object Ovverides

		public override string ToString()
		{
			return string.Format("[EventQuestion: Id={0}, EventId={1}, Question={2}, ConferenceId={3}]", Id, EventId, Question, ConferenceId);
		}

		#endregion
	}
}
