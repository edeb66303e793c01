using System;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace MelnoVia
{
    /// <summary>
    /// Builds one landscape PDF. Call the constructor, then writeFirstPage, then the row writers,
    /// then closeDoc. Rows pile up in one table that reaches the document only when closeDoc runs.
    /// </summary>
    class MakePDF
    {

        private Document myDocument;
        private PdfPTable table;
        private PdfWriter writer;
        private Font f1, f2, f3, f4, f5, f6, f7;

        public MakePDF(String url)
        {
            // A rotated A4 page is landscape, 842 by 595 points.
            myDocument = new Document(PageSize.A4.Rotate());

            try
            {
                //Finaliza a criação do documento, inserindo o seu caminho.
                writer = PdfWriter.GetInstance(myDocument, new FileStream(url, FileMode.Create));
                myDocument.Open();
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message, e.GetType().ToString());
                // Passed on, so no half-built document reaches the writers.
                throw;
            }

            // IDENTITY_H with embedding lets accented text and the bullet glyphs render. The
            // Tahoma file must exist at this path or CreateFont throws.
            BaseFont bf = BaseFont.CreateFont(@"c:\windows\fonts\tahoma.ttf", BaseFont.IDENTITY_H, true);

            f1 = new Font(bf, 10, Font.NORMAL, BaseColor.Black);
            f2 = new Font(bf, 8, Font.NORMAL, BaseColor.Gray);
            f3 = new Font(bf, 8, Font.NORMAL, BaseColor.Blue);
            f4 = new Font(bf, 9, Font.NORMAL, BaseColor.Black);
            f5 = new Font(bf, 40, Font.NORMAL, BaseColor.Black);
            f6 = new Font(bf, 20, Font.ITALIC, BaseColor.Gray);// Texto cinza, itálico
            f7 = new Font(bf, 20, Font.BOLD, BaseColor.DarkGray);// Texto cinza, negrito

            table = new PdfPTable(1);
            // Row cells set no direction of their own, so they follow this one, and the
            // PaddingRight on likes and comments indents from the right edge. Cover cells override
            // it with LTR.
            table.RunDirection = PdfWriter.RUN_DIRECTION_RTL;
        }

        /// <summary>
        /// Método que cria a primeira página do feedbook, que contém as informações sobre o(a) usuário(a) e feed.
        /// </summary>
        /// <param name="id_name">Id do(a) usuário(a)</param>
        /// <param name="fd_name">Nome do feed</param>
        /// <param name="path">Caminho da imagem</param>
        public void writeFirstPage(String id_name, String fd_name, String path)
        {
            Image img;
            System.Drawing.Bitmap bitmap;

            // Any failure to load the picture falls back to the bundled placeholder.
            try
            { img = Image.GetInstance(path); }
            catch
            {
                bitmap = Properties.Resources.nomugshot_large1;
                MemoryStream stream = new MemoryStream();
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                img = Image.GetInstance(stream.ToArray());
            }

            // Forced to 100 by 100 points whatever the source aspect ratio.
            img.ScaleAbsolute(100f, 100f);

            Rectangle page = myDocument.PageSize;

            // This local table hides the field, so the cover is drawn straight onto the page and
            // never enters the feed table.
            PdfPTable table = new PdfPTable(1);
            // WriteSelectedRows needs a fixed width before the table can measure its height.
            table.TotalWidth = page.Width;

            Paragraph pp = new Paragraph(id_name + "'s Feeds Book", f6);
            PdfPCell c = new PdfPCell(pp);

            //Ajustes na célula
            c.Border = Rectangle.NO_BORDER;
            c.HorizontalAlignment = Element.ALIGN_CENTER;
            c.RunDirection = PdfWriter.RUN_DIRECTION_LTR;
            c.PaddingBottom = 75;
            c.PaddingTop = 10;

            table.AddCell(c);

            PdfPCell imgCell = new PdfPCell(img);
            imgCell.Border = Rectangle.TOP_BORDER;
            imgCell.PaddingTop = 30;
            imgCell.VerticalAlignment = PdfPCell.ALIGN_TOP;
            imgCell.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            table.AddCell(imgCell);

            Paragraph p = new Paragraph(fd_name, f5);

            PdfPCell c1 = new PdfPCell(p);
            c1.VerticalAlignment = PdfPCell.ALIGN_TOP;
            c1.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            c1.RunDirection = PdfWriter.RUN_DIRECTION_LTR;
            c1.PaddingBottom = 30;
            c1.PaddingTop = 10;
            c1.Border = PdfPCell.BOTTOM_BORDER;

            table.AddCell(c1);

            Paragraph tp = new Paragraph("FFBackup 1.0", f7);
            PdfPCell c2 = new PdfPCell(tp);
            c2.VerticalAlignment = PdfPCell.ALIGN_TOP;
            c2.HorizontalAlignment = PdfPCell.ALIGN_CENTER;
            c2.RunDirection = PdfWriter.RUN_DIRECTION_LTR;
            c2.PaddingTop = 80;
            c2.Border = Rectangle.NO_BORDER;
            table.AddCell(c2);

            // The y value is the top of the rows. With the default 36-point margin and a 300-point
            // table: 595 - 36 + 300 - 430 = 429.
            table.WriteSelectedRows(0, -1, 0, (page.Height - myDocument.TopMargin
                + table.TotalHeight - 430), writer.DirectContent);

            // Feed rows begin on the page after the cover.
            myDocument.NewPage();
        }

        /// <summary>
        /// Método que escreve o cabeçalho do feed selecionado. Que pode ser o título, sua data e o serviço do mesmo.
        /// </summary>
        /// <param name="title">Título do feed</param>
        /// <param name="date">Data no qual foi feito</param>
        /// <param name="service">Um dos serviços que é possível fazer Feed</param>
        public void writeFeed(String title, String date, String service)
        {
            // Each feed header takes two rows: the title, then date and service.
            Paragraph p = new Paragraph(" ● " + title, f1);
            PdfPCell c = new PdfPCell(p);
            c.Border = Rectangle.NO_BORDER;
            table.AddCell(c);

            Paragraph p1 = new Paragraph(date + " - " + service, f2);
            PdfPCell c1 = new PdfPCell(p1);
            c1.Border = Rectangle.NO_BORDER;
            table.AddCell(c1);
        }

        /// <summary>
        /// Método que escreve o nome dos(as) usuários(as) que curtiram o feed.
        /// </summary>
        /// <param name="lk_names">Nome de usuários</param>
        public void writeLike(String lk_names)
        {
            Paragraph p = new Paragraph(" ◊ " + lk_names, f3);
            PdfPCell c = new PdfPCell(p);
            c.PaddingRight = 20;
            c.Border = Rectangle.NO_BORDER;
            table.AddCell(c);
        }

        /// <summary>
        /// Método que escreve os comentários do feed selecionado.
        /// </summary>
        /// <param name="cm_name">Nome de usuário(a)</param>
        /// <param name="comment">Comentário</param>
        /// <param name="cm_date">Data do comentário</param>
        public void writeComment(String cm_name, String comment, String cm_date)
        {
            Paragraph p = new Paragraph(" ▪ " + cm_name + " - " + comment + " - " + cm_date, f4);
            PdfPCell c = new PdfPCell(p);
            c.PaddingRight = 20;
            c.Border = Rectangle.NO_BORDER;
            table.AddCell(c);
        }

        /// <summary>
        /// Método que cria um espaço entre os feeds.
        /// </summary>
        public void writeSpace()
        {
            // An empty row with a 2-point minimum height separates feeds.
            Paragraph p = new Paragraph("", f4);
            PdfPCell c = new PdfPCell(p);
            c.MinimumHeight = 2;
            c.Border = Rectangle.NO_BORDER;
            table.AddCell(c);
        }

        /// <summary>
        /// Método que escreve uma miniatura na página.
        /// </summary>
        /// <param name="url">Caminho da imagem</param>
        public void writeThumbnail(String url)
        {
            // Nothing is caught here, so a missing or unreadable file reaches the caller.
            Image img = Image.GetInstance(url);
            // Shrinks to half size, keeping the aspect ratio: a 200 by 150 image becomes 100 by 75.
            img.ScalePercent(50);
            PdfPCell c = new PdfPCell(img);
            c.Border = Rectangle.NO_BORDER;
            c.Padding = 10;
            table.AddCell(c);
        }

        /// <summary>
        /// Método que finaliza a criação do PDF.
        /// </summary>
        public void closeDoc()
        {
            // The whole table goes in at once and iTextSharp splits it across pages. Close then
            // writes the file out.
            myDocument.Add(table);
            myDocument.Close();
        }
    }
}
