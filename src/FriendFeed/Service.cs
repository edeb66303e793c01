/*
 * Plain holders that pair an image URL or file path with an optional link. The one-argument
 * constructors leave Link null.
 */
namespace FriendFeed {
	public class ThumbnailUrl {
		public string Url;
		public string Link;

		public ThumbnailUrl(string url) {
			Url = url;
		}

		public ThumbnailUrl(string url, string link) {
			Url = url;
			Link = link;
		}
	}

	public class ThumbnailFile {
		public string Path;
		public string Link;

		public ThumbnailFile(string path) {
			Path = path;
		}

		public ThumbnailFile(string path, string link) {
			Path = path;
			Link = link;
		}
	}
}
