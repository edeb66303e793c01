using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using MelnoVia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Serves the FriendFeed stand-in, stubs/friendfeed, at the ApiUrl that App.config gives the program
// (Mono's settings provider reads no test assembly's config) while the tests run.
public class FriendFeedServer : IDisposable
{
    private Process server = Process.Start("python3", "-m http.server 8000 --bind 127.0.0.1 --directory "
        + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/friendfeed"));

    public FriendFeedServer()
    {
        MelnoVia.Properties.Settings.Default["ApiUrl"] = "http://localhost:8000/v2/";
        Thread.Sleep(1000);
    }

    public void Dispose()
    {
        if (!server.HasExited)
            server.Kill();
    }
}

public class JobTests : IClassFixture<FriendFeedServer>
{
    // Closes the MessageBox a job shows and returns its caption, so a failing job fails its test
    // instead of waiting for a click.
    private static string Shown(Action job)
    {
        string caption = null;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += delegate
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => !(form is Form1)).ToArray())
            {
                caption = box.Text;
                box.Close();
            }
        };
        timer.Start();
        job();
        timer.Stop();
        return caption;
    }

    private static int Images(PdfReader pdf, int page)
    {
        return pdf.GetPageN(page).GetAsDict(PdfName.Resources).GetAsDict(PdfName.Xobject).Keys.Count;
    }

    [Fact]
    public void Backup_keeps_the_whole_feed_and_lists_it()
    {
        Form1 form = new Form1();
        form.textBox1.Text = "ana";
        string file = BackupFileTests.Temp(".mdb");

        Assert.Null(Shown(() => form.backup(file)));

        Assert.Equal(new[] { "Sunset at the beach photo", "Reading the news with coffee", "Walk in the park" },
            form.listView1.Items.Cast<ListViewItem>().Select(item => item.Text));
        Assert.Equal("FriendFeed", form.listView1.Items[1].SubItems[1].Text);
        Assert.Equal("http://localhost:8000/v2/picture/ana?size=large", form.pictureBox1.ImageLocation);
        FetchDB fetch = new FetchDB(file);
        Assert.Equal(new[] { "Bruno Lima", "Carla Dias" }, BackupFileTests.Rows(fetch, fetch.selectLike(0), 1));
        Assert.Equal(new[] { "Carla Dias|Which paper?", "Ana Souza|The local one" }, BackupFileTests.Rows(fetch, fetch.selectComment(1), 2));
        Assert.Equal(new[] { "http://localhost:8000/images/park.png" }, BackupFileTests.Rows(fetch, fetch.SelectThumbnail(2), 1));
    }

    [Fact]
    public void A_failed_job_shows_the_error_and_writes_nothing()
    {
        Form1 form = new Form1();
        form.textBox1.Text = "nobody";
        string file = BackupFileTests.Temp(".mdb");

        Assert.Equal("System.Net.WebException", Shown(() => form.backup(file)));
        Assert.False(File.Exists(file));
        Assert.NotNull(Shown(() => form.open(typeof(JobTests).Assembly.Location)));
        Assert.Empty(form.listView1.Items);
    }

    [Fact]
    public void Open_lists_the_entries_of_a_backup()
    {
        Form1 form = new Form1();

        Assert.Null(Shown(() => form.open(BackupFileTests.MakeBackup())));

        Assert.Equal(new[] { "First", "Flickr", "10/08/2009" }, form.listView1.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(item => item.Text));
        Assert.Equal("Second", form.listView1.Items[1].Text);
    }

    [Fact]
    public void Feeds_Book_has_a_cover_and_the_entries_with_their_thumbnails()
    {
        Form1 form = new Form1();
        form.open(BackupFileTests.MakeBackup());
        string file = BackupFileTests.Temp(".pdf");

        Assert.Null(Shown(() => form.book(file)));

        PdfReader pdf = new PdfReader(file);
        Assert.Equal(2, pdf.NumberOfPages);
        Assert.Equal(1, Images(pdf, 1));
        Assert.Equal(1, Images(pdf, 2));
        Assert.Equal("System.IO.DirectoryNotFoundException", Shown(() => form.book(Path.Combine(BackupFileTests.Temp(""), "book.pdf"))));
    }

    [Fact]
    public void Feeds_Book_cover_falls_back_to_the_placeholder_picture()
    {
        string file = BackupFileTests.Temp(".pdf");
        MakePDF book = new MakePDF(file);

        book.writeFirstPage("ana", "Ana Souza", "missing.png");
        book.closeDoc();

        Assert.Equal(1, Images(new PdfReader(file), 1));
    }
}
