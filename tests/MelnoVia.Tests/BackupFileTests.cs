using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using MelnoVia;
using Xunit;

public class BackupFileTests
{
    internal static string Temp(string extension)
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
    }

    internal static string MakeBackup()
    {
        string file = Temp(".mdb");
        Insert insert = new Insert();
        insert.createDatabase(file);
        insert.insertFeed(0, "ana", "Ana's feed", "First", "10/08/2009", "Flickr");
        insert.insertFeed(1, "ana", "Ana's feed", "Second", "11/08/2009", "FriendFeed");
        insert.insertLike(1, "Bruno");
        insert.insertLike(1, "Carla");
        insert.insertComment(1, "Carla", "Nice", "11/08/2009");
        insert.insertThumbnail(1, "http://localhost:8000/images/park.png");
        return file;
    }

    internal static List<string> Rows(FetchDB fetch, OleDbDataReader reader, int columns)
    {
        List<string> rows = new List<string>();
        while (reader.Read())
        {
            string[] row = new string[columns];
            for (int i = 0; i < columns; i++)
                row[i] = reader.GetString(i);
            rows.Add(string.Join("|", row));
        }
        fetch.closeConnection();
        return rows;
    }

    [Fact]
    public void A_backup_reads_back_in_the_order_it_went_in()
    {
        string file = MakeBackup();
        FetchDB fetch = new FetchDB(file);

        Assert.Equal(new[] { "First|Flickr|10/08/2009", "Second|FriendFeed|11/08/2009" }, Rows(fetch, fetch.selectFeed(file), 3));
        Assert.Equal(new[] { "ana|Ana's feed|First|Flickr|10/08/2009", "ana|Ana's feed|Second|FriendFeed|11/08/2009" }, Rows(fetch, fetch.selectFeed(), 5));
        Assert.Empty(Rows(fetch, fetch.selectLike(0), 1));
        Assert.Equal(new[] { "Bruno", "Carla" }, Rows(fetch, fetch.selectLike(1), 1));
        Assert.Equal(new[] { "Carla|Nice|11/08/2009" }, Rows(fetch, fetch.selectComment(1), 3));
        Assert.Equal(new[] { "http://localhost:8000/images/park.png" }, Rows(fetch, fetch.SelectThumbnail(1), 1));
    }

    [Fact]
    public void Backing_up_again_into_a_file_empties_it()
    {
        string file = MakeBackup();
        new Insert().createDatabase(file);
        FetchDB fetch = new FetchDB(file);

        Assert.Empty(Rows(fetch, fetch.selectFeed(), 5));
        Assert.Empty(Rows(fetch, fetch.selectLike(1), 1));
        Assert.Empty(Rows(fetch, fetch.selectComment(1), 3));
        Assert.Empty(Rows(fetch, fetch.SelectThumbnail(1), 1));
    }

    [Fact]
    public void A_select_left_open_refuses_the_next_but_a_failed_command_does_not()
    {
        string file = MakeBackup();
        FetchDB fetch = new FetchDB(file);
        fetch.selectFeed();

        Assert.Throws<InvalidOperationException>(() => fetch.selectLike(0));

        Insert insert = new Insert();
        insert.createDatabase(Temp(".mdb"));
        insert.insertFeed(0, "ana", "Ana's feed", "First", "10/08/2009", "Flickr");
        Assert.ThrowsAny<Exception>(() => insert.insertFeed(0, "ana", "Ana's feed", "First", "10/08/2009", "Flickr"));
        insert.insertLike(0, "Bruno");

        string empty = Temp(".mdb");
        File.WriteAllText(empty, "");
        fetch = new FetchDB(file);
        Assert.ThrowsAny<Exception>(() => fetch.selectFeed(empty));
        Assert.Equal(2, Rows(fetch, fetch.selectFeed(file), 3).Count);
    }
}
