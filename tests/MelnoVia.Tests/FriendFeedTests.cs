using System;
using System.Xml;
using FriendFeed;
using Xunit;

public class FriendFeedTests
{
    [Fact]
    public void Feed_reads_entries_with_their_likes_comments_and_thumbnails()
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml("<feed><id>ana</id><name>Ana Souza</name>"
            + "<entry><date>2009-08-10T18:30:00</date><body>See &lt;a href='http://example.com/'&gt;this&lt;/a&gt;</body>"
            + "<likes><like><date>2009-08-10T19:00:00</date><from><name>Bruno</name></from></like></likes>"
            + "<from><name>Ana Souza</name></from>"
            + "<comment><date>2009-08-10T19:10:00</date><from><name>Carla</name></from><body>&lt;b&gt;Nice&lt;/b&gt;</body></comment>"
            + "<thumbnail><url>http://example.com/1.png</url><width>200</width></thumbnail></entry>"
            + "<entry><date>2009-08-11T09:15:00</date><body>Two</body><from><name>Ana Souza</name></from>"
            + "<via><name>Twitter</name></via></entry></feed>");

        Feed feed = new Feed(doc.DocumentElement);

        Assert.Equal("ana", feed.Id);
        Assert.Equal("Ana Souza", feed.Name);
        Assert.Equal(2, feed.Entries.Count);
        Entry entry = feed.Entries[0];
        Assert.Equal("See this", entry.Body);
        Assert.Equal(new DateTime(2009, 8, 10, 18, 30, 0), entry.Date);
        // The entry's own from, not the like's that comes first.
        Assert.Equal("Ana Souza", entry.From.Name);
        Assert.Equal("FriendFeed", entry.Service.Name);
        Assert.Equal("Bruno", Assert.Single(entry.Likes).From.Name);
        Assert.Equal("Nice", Assert.Single(entry.Comments).Body);
        Assert.Equal("http://example.com/1.png", Assert.Single(entry.Thumbnails).Url);
        Assert.Equal("Twitter", feed.Entries[1].Service.Name);
        Assert.Empty(feed.Entries[1].Likes);
    }
}
