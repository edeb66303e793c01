using System;
using System.Data.OleDb;

namespace MelnoVia
{
    /// <summary>
    /// Every select opens the shared connection, so closeConnection must run between selects. Each
    /// select replaces the stored reader.
    /// </summary>
    class FetchDB
    {
        private DataBase db;
        private OleDbDataReader reader;

        /// <summary>
        /// Construtura que acessa a base de dados.
        /// </summary>
        /// <param name="accessFile">String contendo caminho do arquivo do Access.</param>
        public FetchDB(String accessFile)
        {
            // The Jet 4.0 provider reads Access files and runs only in 32-bit processes.
            String conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + accessFile + ";";
            db = new DataBase(conn);
        }

        /// <summary>
        /// Método que recupera todas as linhas da tabela de feed.
        /// </summary>
        /// <returns>Objeto reader contendo todas as linhas da tabela.</returns>
        public OleDbDataReader selectFeed()
        {
            reader = db.select("SELECT id_name,fd_name,feed, service, date FROM Feed");
            return reader;
        }

        /// <summary>
        /// Método que recupera apenas o conteúdo da tabela de feed.
        /// </summary>
        /// <param name="url">Caminho de um arquivo no qual deseja ser acesado no banco de dados.</param>
        /// <returns>Objeto reader contendo apenas parte do campo especificado da tabela.</returns>
        public OleDbDataReader selectFeed(String url)
        {
            String conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + url + ";";
            // The connection string can only change while the connection is closed.
            db.connect(conn);
            reader = db.select("SELECT feed, service, date FROM Feed");
            return reader;
        }

        /// <summary>
        /// Método que recupera todas as linhas de correspondentes a chave estrangeira do feed.
        /// </summary>
        /// <param name="i">Inteiro contendo a chave estrangeira dos Feeds.</param>
        /// <returns>Objeto reader contendo apenas parte do campo especificado da tabela.</returns>
        public OleDbDataReader selectLike(int i)
        {
            // Like is an Access SQL keyword, hence the brackets.
            reader = db.select("SELECT lk_name FROM [Like] WHERE [Like].feed_ID =" + i);
            return reader;
        }

        /// <summary>
        /// Método que recupera todas linhas relacionadas ao fato do que foi dito no comentário 
        /// pelo usuário associado a chave estrangeira do feed.
        /// </summary>
        /// <param name="i">Inteiro contendo a chave estrangeira dos Feeds.</param>
        /// <returns>Objeto reader contendo apenas parte do campo especificado da tabela.</returns>
        public OleDbDataReader selectComment(int i)
        {
            reader = db.select("SELECT cm_name,comment,cm_date FROM [Comment] WHERE [Comment].feed_ID =" + i);
            return reader;
        }

        /// <summary>
        /// Método que recupera todas as informações da tabela de miniatura associada aos Feeds. 
        /// </summary>
        /// <param name="i">Inteiro contendo a chave estrangeira dos Feeds.</param>
        /// <returns>Objeto reader contendo apenas parte do campo especificado da tabela.</returns>
        public OleDbDataReader SelectThumbnail(int i)
        {
            reader = db.select("SELECT url FROM [Thumbnail] WHERE [Thumbnail].feed_ID =" + i);
            return reader;
        }

        /// <summary>
        /// Método que fecha todas as conexões feitas com o banco de dados
        /// </summary>
        public void closeConnection()
        {
            // At least one select must have run first, because only a select sets reader.
            db.SqlCon.Close();
            reader.Close();
        }

    }
}
