// Stand-in for the DataWindow .NET control: PrintDialog, the standard print dialog and
// then the object on paper: its text objects, the column headings, every row, and the summary or
// footer band while its height is above 0.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;

namespace Sybase.DataWindow
{
	public partial class DataWindowControl
	{
		public void PrintDialog()
		{
			if (obj == null)
			{
				return;
			}
			AcceptText();
			using (PrintDocument document = new PrintDocument())
			using (System.Windows.Forms.PrintDialog dialog = new System.Windows.Forms.PrintDialog())
			{
				int next = 0;
				document.DocumentName = obj.Name;
				document.BeginPrint += delegate(object sender, PrintEventArgs e)
				{
					next = 0;
				};
				document.PrintPage += delegate(object sender, PrintPageEventArgs e)
				{
					next = PrintPage(e, next);
				};
				dialog.Document = document;
				dialog.UseEXDialog = true;
				if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
				{
					document.Print();
				}
			}
		}

		// Prints rows from index next on; gives the index of the first row left for the next page.
		// Column widths (pixels) become points, shrunk when the page is narrower.
		private int PrintPage(PrintPageEventArgs e, int next)
		{
			// Points throughout: Mono's printing places text in points whatever the page unit.
			Graphics g = e.Graphics;
			g.PageUnit = GraphicsUnit.Point;
			RectangleF area = new RectangleF(e.MarginBounds.X * 0.72f, e.MarginBounds.Y * 0.72f, e.MarginBounds.Width * 0.72f, e.MarginBounds.Height * 0.72f);
			List<int> columns = new List<int>();
			float total = 0;
			for (int c = 0; c < obj.Columns.Count; c++)
			{
				if (!obj.Columns[c].Hidden)
				{
					columns.Add(c);
					total += obj.Columns[c].Width;
				}
			}
			float scale = Math.Min(0.75f, area.Width / total);
			using (Font font = FitFont(g, columns, scale))
			{
				float line = font.GetHeight(g) + 4;
				float right = area.Left + total * scale;
				float y = area.Top;

				// Header: the first text object at the left, the others at the right.
				for (int i = 0; i < obj.TextNames.Count; i++)
				{
					PrintText(g, font, obj.Texts[obj.TextNames[i]], area.Left, y, total * scale, i > 0);
				}
				y += obj.TextNames.Count > 0 ? line * 1.5f : 0;
				PrintLine(g, font, null, columns, area.Left, y, scale);
				y += line;
				g.DrawLine(Pens.Black, area.Left, y, right, y);
				for (; next < primary.Count && y + line <= area.Bottom; next++)
				{
					PrintLine(g, font, primary[next], columns, area.Left, y, scale);
					y += line;
				}

				e.HasMorePages = next < primary.Count;
				foreach (DwBand band in obj.Bands.Values)
				{
					if (band.Height > 0 && !e.HasMorePages)
					{
						e.HasMorePages = y + line * 1.5f > area.Bottom;
						if (!e.HasMorePages)
						{
							g.DrawLine(Pens.Black, area.Left, y + 2, right, y + 2);
							y += line * 0.5f;
							PrintBand(g, font, band, columns, area.Left, y, scale);
							y += line;
						}
					}
				}
			}
			return next;
		}

		// The headings (row null) or a row's shown values, one column after the other.
		private void PrintLine(Graphics g, Font font, Row row, List<int> columns, float x, float y, float scale)
		{
			foreach (int c in columns)
			{
				DwColumn col = obj.Columns[c];
				string text = row == null ? col.Heading : DisplayText(row, c);
				PrintText(g, font, text, x, y, col.Width * scale, col.IsNumber && col.DddwData == null);
				x += col.Width * scale;
			}
		}

		// A band: its label in the first column, the totals of its sum columns under them.
		private void PrintBand(Graphics g, Font font, DwBand band, List<int> columns, float x, float y, float scale)
		{
			foreach (int c in columns)
			{
				DwColumn col = obj.Columns[c];
				string text = c == columns[0] ? band.Label.Replace("{rows}", primary.Count.ToString()) : "";
				if (Array.IndexOf(band.Sum, col.Name) >= 0)
				{
					double sum = 0;
					foreach (Row r in primary)
					{
						sum += r.Values[c] == null ? 0 : (double)r.Values[c];
					}
					text = sum.ToString(col.Format ?? "0.##########", CultureInfo.InvariantCulture);
				}
				PrintText(g, font, text, x, y, col.Width * scale, c != columns[0]);
				x += col.Width * scale;
			}
		}

		// The control's font, made smaller until every column's headings and shown values fit.
		private Font FitFont(Graphics g, List<int> columns, float scale)
		{
			float size = Font.SizeInPoints;
			foreach (int c in columns)
			{
				float widest = g.MeasureString(obj.Columns[c].Heading, Font).Width;
				foreach (Row r in primary)
				{
					widest = Math.Max(widest, g.MeasureString(DisplayText(r, c), Font).Width);
				}
				size = Math.Min(size, Font.SizeInPoints * obj.Columns[c].Width * scale / (widest + 4));
			}
			return new Font(Font.FontFamily, Math.Max(size, 4f));
		}

		// Text at the left or the right of its place. (Mono's printing draws no text into a
		// layout rectangle, so it is placed at a point.)
		private void PrintText(Graphics g, Font font, string text, float x, float y, float width, bool right)
		{
			float shift = right ? width - 2 - g.MeasureString(text, font).Width : 2;
			g.DrawString(text, font, Brushes.Black, x + shift, y + 2);
		}
	}
}
