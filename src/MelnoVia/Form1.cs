using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Xml;
using FriendFeed;
using MelnoVia.Properties;

namespace MelnoVia
{
    public partial class Form1 : Form
    {
        private FetchDB fetch;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Endereço da imagem do(a) usuário(a) na API do FriendFeed.
        /// </summary>
        /// <param name="nickname">Nickname do(a) usuário(a)</param>
        private static string picture(String nickname)
        {
            return Settings.Default.ApiUrl + "picture/" + nickname + "?size=large";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (textBox1.Text == "")
                MessageBox.Show("Type a FriendFeed nickname.", "FFBackup 1.0");
            else if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                backup(saveFileDialog1.FileName);
        }

        /// <summary>
        /// Método que faz o backup do feed do(a) usuário(a) no arquivo do Access e o abre.
        /// </summary>
        /// <param name="file">Caminho do arquivo de backup</param>
        public void backup(String file)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(Settings.Default.ApiUrl + "feed/" + textBox1.Text + "?format=xml");
                Feed feed = new Feed(doc.DocumentElement);

                Insert insert = new Insert();
                insert.createDatabase(file);
                for (int i = 0; i < feed.Entries.Count; i++)
                {
                    Entry entry = feed.Entries[i];
                    insert.insertFeed(i, feed.Id, feed.Name, entry.Body, entry.Date.ToString(), entry.Service.Name);
                    foreach (Like like in entry.Likes)
                        insert.insertLike(i, like.From.Name);
                    foreach (Comment comment in entry.Comments)
                        insert.insertComment(i, comment.From.Name, comment.Body, comment.Date.ToString());
                    foreach (Thumbnail thumbnail in entry.Thumbnails)
                        insert.insertThumbnail(i, thumbnail.Url);
                }
                pictureBox1.Load(picture(textBox1.Text));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, e.GetType().ToString());
                return;
            }
            open(file);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
                open(openFileDialog1.FileName);
        }

        /// <summary>
        /// Método que lista os feeds do arquivo de backup.
        /// </summary>
        /// <param name="file">Caminho do arquivo de backup</param>
        public void open(String file)
        {
            listView1.Items.Clear();
            button3.Enabled = false;
            try
            {
                fetch = new FetchDB(file);
                OleDbDataReader reader = fetch.selectFeed(file);
                while (reader.Read())
                    listView1.Items.Add(new ListViewItem(new String[] { reader.GetString(0), reader.GetString(1), reader.GetString(2) }));
                fetch.closeConnection();
                button3.Enabled = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, e.GetType().ToString());
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (saveFileDialog2.ShowDialog() == DialogResult.OK)
                book(saveFileDialog2.FileName);
        }

        /// <summary>
        /// Método que cria o Feeds Book em PDF a partir do backup aberto.
        /// </summary>
        /// <param name="file">Caminho do PDF</param>
        public void book(String file)
        {
            try
            {
                List<String[]> feeds = new List<String[]>();
                OleDbDataReader reader = fetch.selectFeed();
                while (reader.Read())
                    feeds.Add(new String[] { reader.GetString(0), reader.GetString(1), reader.GetString(2), reader.GetString(3), reader.GetString(4) });
                fetch.closeConnection();

                MakePDF pdf = new MakePDF(file);
                pdf.writeFirstPage(feeds[0][0], feeds[0][1], picture(feeds[0][0]));
                for (int i = 0; i < feeds.Count; i++)
                {
                    pdf.writeFeed(feeds[i][2], feeds[i][4], feeds[i][3]);

                    reader = fetch.selectLike(i);
                    while (reader.Read())
                        pdf.writeLike(reader.GetString(0));
                    fetch.closeConnection();

                    reader = fetch.selectComment(i);
                    while (reader.Read())
                        pdf.writeComment(reader.GetString(0), reader.GetString(1), reader.GetString(2));
                    fetch.closeConnection();

                    reader = fetch.SelectThumbnail(i);
                    while (reader.Read())
                        pdf.writeThumbnail(reader.GetString(0));
                    fetch.closeConnection();

                    pdf.writeSpace();
                }
                pdf.closeDoc();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, e.GetType().ToString());
            }
        }
    }
}
