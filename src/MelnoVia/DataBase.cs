using System;
using System.Data.OleDb;

namespace MelnoVia
{
    /// <summary>
    /// One connection serves every command. Insert and delete open and close it around their
    /// command, while select leaves it open for the reader.
    /// </summary>
    class DataBase
    {
        private OleDbConnection con;

        /// <summary>
        /// Construtora no qual envia o caminho do banco de dados.
        /// </summary>
        /// <param name="s">String contendo o caminho do banco.</param>
        public DataBase(string s)
        {
            con = new OleDbConnection(s);
        }

        /// <summary>
        /// Método que insere dados no banco.
        /// </summary>
        /// <param name="s">String contendo comandos em SQL.</param>
        public void insert(string s)
        {
            OleDbCommand SQLcommand = new OleDbCommand();
            SQLcommand.Connection = con;

            SQLcommand.CommandText = s;

            OleDbDataAdapter adapter = new OleDbDataAdapter();
            adapter.SelectCommand = SQLcommand;
            // Open throws if the connection is already open, for instance while a reader from
            // select is still in use. Close runs even when the command fails.
            con.Open();
            try
            { SQLcommand.ExecuteNonQuery(); }
            finally
            { con.Close(); }
        }

        /// <summary>
        /// Método que deleta dados no banco.
        /// </summary>
        /// <param name="s">String contendo comandos em SQL.</param>
        public void delete(string s)
        {
            OleDbCommand SQLcommand = new OleDbCommand();
            SQLcommand.Connection = con;

            SQLcommand.CommandText = s;

            OleDbDataAdapter adapter = new OleDbDataAdapter();
            adapter.SelectCommand = SQLcommand;
            con.Open();
            try
            { SQLcommand.ExecuteNonQuery(); }
            finally
            { con.Close(); }
        }

        /// <summary>
        /// Método que recupera dados no banco.
        /// </summary>
        /// <param name="s">String contendo comandos em SQL.</param>
        /// <returns></returns>
        public OleDbDataReader select(string s)
        {
            OleDbCommand SQLcommand = new OleDbCommand();
            SQLcommand.CommandText = s;
            SQLcommand.Connection = con;
            // The connection stays open after return because the reader reads through it; the
            // caller closes it through SqlCon. A command that fails closes it here.
            SqlCon.Open();
            OleDbDataReader reader;
            try
            { reader = SQLcommand.ExecuteReader(); }
            catch
            { con.Close(); throw; }
            return reader; 
        }

        /// <summary>
        /// Método que conecta a outras tabelas do banco.
        /// </summary>
        /// <param name="url">String contendo caminho do arquivo no qual deseja ser conectado.</param>
        public void connect(String url)
        {
            // Valid only while the connection is closed; the next Open uses the new file.
            con.ConnectionString = url; 
        }

        /// <summary>
        /// Propriedade que retorna dados da conexão.
        /// </summary>
        public OleDbConnection SqlCon
        {
            get { return con; }
        }
    }
}
