/*
 * Builds an object tree from an XML feed document. Feed reads its own fields and builds an Entry
 * for each direct "entry" child. Each Entry builds its via Service, its author User, and lists of
 * comments, likes and thumbnails. Every text field comes through Util.ChildValue, which reads only
 * direct children and yields null for a missing tag.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace FriendFeed {
	public class Feed {
		public List<Entry> Entries;
    
		public string Sup_id;
		public string Description;
		public string Type;
		public string Id;
		public string Name;

		public Feed(XmlElement element) {
			Sup_id = Util.ChildValue(element, "sup_id");
			Description = Util.ChildValue(element, "description");
			Type = Util.ChildValue(element, "type");
			Id = Util.ChildValue(element, "id");
			Name = Util.ChildValue(element, "name");

			Entries = new List<Entry>();
			// Only direct children named "entry" become entries.
			foreach (XmlElement entryElement in element.ChildNodes)
				if (entryElement.Name.Equals("entry"))
					Entries.Add(new Entry(entryElement));
		}
	}

	public class Entry {
		public string Body;    
		public string Url;
		public DateTime Date;
		public User From;
		public Service Service;
		public List<Comment> Comments;
		public List<Like> Likes;
		public List<Thumbnail> Thumbnails;

		public Entry(XmlElement element) {
			Body = Util.ChildValue(element, "body");
			// Strips every tag with a lazy match, so "a <b>x</b>" becomes "a x".
			Body = System.Text.RegularExpressions.Regex.Replace(Body, "<(.|\\n)*?>", string.Empty);
			Service = new Service(Util.ChildElement(element, "via"));
			// A "from" child is required: with null, User's ChildValue calls would dereference it.
			From = new User(Util.ChildElement(element, "from"));
			Url = Util.ChildValue(element, "url");
			// The "date" text must parse under the current culture, or construction throws.
			Date = DateTime.Parse(Util.ChildValue(element, "date"));

			Comments = new List<Comment>();
			// GetElementsByTagName searches all descendants, not just direct children, so matching
			// elements anywhere under the entry are collected.
			foreach (XmlElement commentElement in element.GetElementsByTagName("comment"))
				Comments.Add(new Comment(commentElement));

			Likes = new List<Like>();
			foreach (XmlElement likeElement in element.GetElementsByTagName("like"))
				Likes.Add(new Like(likeElement));

			Thumbnails = new List<Thumbnail>();
			foreach (XmlElement thumbnailElement in element.GetElementsByTagName("thumbnail"))
				Thumbnails.Add(new Thumbnail(thumbnailElement));
		}
	}

	public class User {
		public string Type;
		public string Id;
		public string Private;
		public string Name;

		public User(XmlElement element) {
			Type = Util.ChildValue(element, "type");
			Id = Util.ChildValue(element, "id");
			Private = Util.ChildValue(element, "private");
			Name = Util.ChildValue(element, "name");
		}
	}

	public class Service {
		public string Name;
		public string Url;

		public Service(XmlElement element) {
			// An entry without a "via" child gets FriendFeed defaults.
			if (element == null) {
				Url = "friendfeed.com";
				Name = "FriendFeed";
			} else {
				Url = Util.ChildValue(element, "url");
				Name = Util.ChildValue(element, "name");
			}
		}
	}

	public class Like {
		public DateTime Date;
		public User From;

		public Like(XmlElement element) {
			Date = DateTime.Parse(Util.ChildValue(element,"date"));
			From = new User(Util.ChildElement(element, "from"));
		}
	}

	public class Comment {
		public DateTime Date;
		public User From;
		public string Body;
		public string Id;

		public Comment(XmlElement element) {
			Date = DateTime.Parse(Util.ChildValue(element, "date"));
			From = new User(Util.ChildElement(element, "from"));
			Body = Util.ChildValue(element, "body");
			Body = System.Text.RegularExpressions.Regex.Replace(Body, "<(.|\\n)*?>", string.Empty);
			Id = Util.ChildValue(element, "id");
		}
	}

	public class Thumbnail {
		public string Url;
		public string Width;
		public string Height;
		public string Link;

		public Thumbnail(XmlElement element) {
			Url = Util.ChildValue(element, "url");
			Width = Util.ChildValue(element, "width");
			Height = Util.ChildValue(element, "height");
			Link = Util.ChildValue(element, "link");
		}
	}

	static class Util {
		public static XmlElement ChildElement(XmlElement element, string name) {
			XmlNodeList childNodes = element.GetElementsByTagName(name);
			// Matches come in document order from every depth. The ParentNode test keeps only the
			// first direct child, so a feed's "name" is not taken from a nested entry's from/name.
			foreach (XmlElement childElement in childNodes)
				if (childElement.ParentNode == element)
					return childElement;          
			return null;
		}

		public static string ChildValue(XmlElement element, string name) {
			XmlElement childElement = ChildElement(element, name);
			// InnerText joins all descendant text of the child.
			return childElement == null ? null : childElement.InnerText;
		}
	}
}
