/*
 * Builds or reuses a Jet database file with four tables and writes rows into them through the
 * DataBase wrapper. createDatabase must run first, because it is the only place that sets db, and
 * every insert and delete method uses db. For a new file it defines Feed, Like, Comment and
 * Thumbnail through ADOX. If creation fails on a file that already exists, it keeps that file and
 * empties all four tables instead. The insert methods build SQL text by concatenation, passing
 * each string value through escape.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using ADODB;
using ADOX;

namespace MelnoVia
{
    class Insert
    {
        /// <summary>
        /// Stays null until createDatabase assigns it.
        /// </summary>
        DataBase db;
        public Insert() 
        {
    
        }
        public void createDatabase(string accessFile)
        {
            ADOX.CatalogClass cat = new ADOX.CatalogClass();
            string connString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + accessFile + ";";

            // The filter catches a failed Create only when the file already exists, so other
            // failures reach the caller; an existing file keeps its tables, which are emptied
            // rather than redefined.
            try
            {
                cat.Create(connString);
            }
            catch when (File.Exists(accessFile))
            {
                db = new DataBase(connString);
                delete();
                return;
            }
            
            ADODB.Connection conn = new ADODB.ConnectionClass();
            conn.Open(connString, "", "", 0);
            // Tables appended to the catalog are written through this open connection, which is
            // closed only after all four exist.
            cat.set_ActiveConnection(conn);




            // Feed's ID is a plain integer primary key without autoincrement, so insertFeed must
            // supply it, and a repeated id violates the primary key.
            ADOX.Table feed = new ADOX.TableClass();
            feed.Name = "Feed";
            feed.Columns.Append("ID", ADOX.DataTypeEnum.adInteger, 255);
            feed.Columns.Append("id_name", ADOX.DataTypeEnum.adVarWChar, 255);
            feed.Columns.Append("fd_name", ADOX.DataTypeEnum.adVarWChar, 255);
            feed.Columns.Append("feed", ADOX.DataTypeEnum.adLongVarWChar, 512);
            feed.Columns.Append("service", ADOX.DataTypeEnum.adVarWChar, 127);
            feed.Columns.Append("date", ADOX.DataTypeEnum.adVarWChar, 127);
            feed.Keys.Append("PrimaryKey", ADOX.KeyTypeEnum.adKeyPrimary, "ID", null, null);
            cat.Tables.Append(feed);

            ADOX.Table feedlike = new ADOX.TableClass();
            ADOX.Column autoNumColumn1;
            feedlike.Name = "Like";
            // This ID is made autoincrement below, so insertLike leaves it out; feed_ID holds a
            // Feed ID by value only, since no key ties it to Feed.
            feedlike.Columns.Append("ID", ADOX.DataTypeEnum.adInteger, 20);
            feedlike.Columns.Append("feed_ID", ADOX.DataTypeEnum.adInteger, 255);
            feedlike.Columns.Append("lk_name", ADOX.DataTypeEnum.adVarWChar, 255);

            autoNumColumn1 = feedlike.Columns[0];
            // The parent catalog must be set before the provider-specific autoincrement property
            // can be reached.
            autoNumColumn1.set_ParentCatalog(cat);
            autoNumColumn1.Properties["autoincrement"].Value = true;

            feedlike.Keys.Append("PrimaryKey", ADOX.KeyTypeEnum.adKeyPrimary, "ID", null, null);
            cat.Tables.Append(feedlike);


            ADOX.Table feedcomment = new ADOX.TableClass();
            ADOX.Column autoNumColumn2;
            feedcomment.Name = "Comment";
            feedcomment.Columns.Append("ID", ADOX.DataTypeEnum.adInteger, 20);
            feedcomment.Columns.Append("feed_ID", ADOX.DataTypeEnum.adInteger, 255);
            feedcomment.Columns.Append("cm_name", ADOX.DataTypeEnum.adVarWChar, 255);
            feedcomment.Columns.Append("comment", ADOX.DataTypeEnum.adLongVarWChar, 512);
            feedcomment.Columns.Append("cm_date", ADOX.DataTypeEnum.adVarWChar, 255);
            autoNumColumn2 = feedcomment.Columns[0];
            autoNumColumn2.set_ParentCatalog(cat);
            autoNumColumn2.Properties["autoincrement"].Value = true;

            feedcomment.Keys.Append("PrimaryKey", ADOX.KeyTypeEnum.adKeyPrimary, "ID", null, null);
            cat.Tables.Append(feedcomment);

            ADOX.Table feedthumbnail = new ADOX.TableClass();
            ADOX.Column autoNumColumn3;
            feedthumbnail.Name = "Thumbnail";
            feedthumbnail.Columns.Append("ID", ADOX.DataTypeEnum.adInteger, 20);
            feedthumbnail.Columns.Append("feed_ID", ADOX.DataTypeEnum.adInteger, 255);
            feedthumbnail.Columns.Append("url", ADOX.DataTypeEnum.adVarWChar, 255);
            autoNumColumn3 = feedthumbnail.Columns[0];
            autoNumColumn3.set_ParentCatalog(cat);
            autoNumColumn3.Properties["autoincrement"].Value = true;

            feedthumbnail.Keys.Append("PrimaryKey", ADOX.KeyTypeEnum.adKeyPrimary, "ID", null, null);
            cat.Tables.Append(feedthumbnail);

            conn.Close();

            db = new DataBase(connString);
        }
        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null, and concatenation then turns it into an empty literal.
        /// </summary>
        private static string escape(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        public void insertFeed(int id, String id_name, String fd_name, String feed, String date, String service)
        {
            db.insert("Insert into [Feed]([ID],[id_name],[fd_name],[feed],[service],[date]) Values('" + id + "','" + escape(id_name) + "','" + escape(fd_name) + "','" + escape(feed) + "','" + escape(service)  +"','"+escape(date)+"')");
        }
        public void insertLike(int feed_id, String lk_name)
        {
            db.insert("Insert into [Like]([feed_ID],[lk_name]) Values('" + feed_id + "','" + escape(lk_name) + "')");
        }
        public void insertComment(int feed_id, String cm_name, String comment, string date)
        {
            db.insert("Insert into [Comment]([feed_ID],[cm_name],[comment],[cm_date]) Values('" + feed_id + "','" + escape(cm_name) + "','" + escape(comment) + "','" + escape(date) + "')");
        }

        public void insertThumbnail(int feed_id, String url)
        {
            db.insert("Insert into [Thumbnail]([feed_ID],[url]) Values('" + feed_id + "','" + escape(url) + "')");
        }
        /// <summary>
        /// Removes all rows from the four tables but keeps their definitions; createDatabase calls
        /// this when it reuses an existing file.
        /// </summary>
        public void delete()
        {
            db.delete("DELETE * FROM [Feed]");
            db.delete("DELETE * FROM [Like]");
            db.delete("DELETE * FROM [Comment]");
            db.delete("DELETE * FROM [Thumbnail]");
        }
    }
}
