/*
 * Builds a single HTML page of message statistics: a fixed header with inline CSS, an optional
 * heading, a bar chart and a table of count rows, then a footer. AddHeading, AddChart and
 * AddMessagesRow only store markup fragments in fields, and ToString assembles them. ToString
 * writes the chart and table only when a heading is set, so AddHeading must be called or the page
 * holds only the header and footer. AddChart replaces any earlier chart, while each AddMessagesRow
 * call appends a row in call order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Galbemex.Samhandling.Link.LinkGUI.Reporting.Properties;
using System.Web;
using System;

namespace Galbemex.Samhandling.Link.LinkGUI.Reporting
{
    /// <summary>
    /// En HTML - arbeidsfil
    /// </summary>
    public class HtmlReport
    {
        const string header = @"<!DOCTYPE html><html><head><meta charset=""UTF-8""/><style>
            body {
                font-family:Arial, Helvetica, sans-serif;
            }
            table.data {
              width: 100%;
              border-spacing: 0px;  
              font-size: 12px;
              padding:3px;
              border: solid 1px black;
            }
            h1 {
                font-size:18px;
            }
            h2 {
                font-size:16px;
            }
            th, td {
              width: 15%;
              text-align: left; 
              vertical-align: top; 
              caption-side: bottom; 
              padding:2px; 
              margin:0px;   
            }
            tr.odd {
              background: #eef;
            }
            caption {
              color: #fff;
              background: #000;
            }
            img.g1 {
               width:3px; background-color:#3f3; float:left; border-width:1px;
            }
            img.g5 {
               width:5px; background-color:#3f3; float:left; border-width:1px;
            }
            img.g10 {
               width:10px; background-color:#3f3; float:left;border-width:2px;
            }
            div.chart{
                padding:0px;width:100%;position:relative; border:solid 1px black;
            }
            div.legend {
               width:30px; background-color:#fff; float:left;font-size: 12px;             
            }
            div.off {
                clear:both;
            }
            th {
              background: #eee;
            }
            </style></head><body>";

        const string footer = "</body></html>";

        /// <summary>
        /// Empty until AddHeading is called; ToString uses it as the switch for the whole body.
        /// </summary>
        private string heading = "";
        private string chart = "";
        /// <summary>
        /// Finished tr markup strings, emitted in insertion order under the column header row.
        /// </summary>
        private List<String> rows = new List<string>();


        /// <summary>
        /// Each call rebuilds the page from the current fields, so rows added later appear on the
        /// next call.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(header);  
            
            if (!string.IsNullOrEmpty(heading))
            {
                sb.Append(heading);
                sb.Append(chart);
                sb.Append("<table class=\"data\">");
                sb.Append(MessagesRowHeadingHtml());             

                foreach (string row in rows)
                {
                    sb.Append(row);
                }               

                sb.Append("</table>");
            }
           
            sb.Append(footer);

            return sb.ToString();
        }

        public HtmlReport() 
            : base() {
        }

        /// <summary>
        /// Grouping goes into h1, and text with the date range into h2, with dates in the current
        /// culture's short format; none of the values are HTML-encoded.
        /// </summary>
        internal void AddHeading(string text, string grouping, DateTime from, DateTime to)
        {
            heading = string.Format("<h1>{0}</h1><h2>{1} {2} - {3}</h2>", grouping, text, from.ToShortDateString(), to.ToShortDateString());
        }

        /// <summary>
        /// Draws one bar per index, summing in and out counts, and only up to the shorter array;
        /// e.g. lengths 5 and 3 chart three bars.
        /// </summary>
        public void AddChart(int[] dataIn, int[] dataOut, int height)
        {
            int len = dataIn.Length < dataOut.Length ? dataIn.Length : dataOut.Length;

            // An empty input clears any earlier chart.
            if (len == 0)
            {
                chart = string.Empty;
                return;
            }

            int[] data= new int[len];

            for (int i = 0; i < len; i++)
            {
                data[i] = dataIn[i] + dataOut[i];
            }


            StringBuilder sb = new StringBuilder();

            int max = data.Max();

            // Bar width class follows bar count: over 100 bars use g1, under 20 use g10, and 20 to
            // 100 use g5.
            string cssClass="g5";
            
            if (data.Length > 100)
            {
                cssClass="g1";
            }
            else if (data.Length<20)
            {
                cssClass="g10";
            }
            // When all sums are zero, the chart becomes an empty string, which also avoids
            // dividing by max.
            if (max > 0)
            {

                sb.Append(@"<div class=""chart""  >");
                sb.AppendFormat(@"<div class=""legend"" style=""height:{0}px;""><div>{1}</div><div style=""position:absolute;left:5px;bottom:0px;"">{2}</div></div>",
                    height, max, 0);

                foreach (var v in data)
                {
                    // Scales to height minus 6, with integer division and a floor of 3 px; with
                    // height 100 and max 50, a value of 25 gives 25*94/50 = 47, the maximum gives
                    // 94 and zero gives 3.
                    int size = Math.Max((v * (height-6) / max),3);
                    // The top margin of height - size - 3 pushes each bar down so the bars line up
                    // at the bottom; for the 47 px bar above it is 50.
                    sb.AppendFormat(@"<img class=""{0}"" style=""height:{1}px;margin-top:{2}px;"" ></img>",cssClass, size, height - size - 3);
                    sb.AppendLine();
                }
                // Clears the floated bars so the chart div wraps them.
                sb.Append(@"<div class=""off""></div>");
                sb.Append(@"</div>");
            }

            chart = sb.ToString();
        }

        /// <summary>
        /// The id only picks the row style: odd ids get the tinted "odd" background from the CSS.
        /// The cell order must match MessagesRowHeadingHtml: period, in, out, failed, pending,
        /// total.
        /// </summary>
        public void AddMessagesRow(int id, int countIn, int countOut, string periodName, int failed, int pending, int total)
        {
            StringBuilder sb = new StringBuilder();

            if ((id & 1) == 1)
            {
                sb.Append("<tr class=\"odd\" >");
            }
            else
            {
                sb.Append("<tr class=\"even\" >");
            }

            tr(periodName, sb);
            tr(countIn.ToString(), sb);
            tr(countOut.ToString(), sb);
            
            tr(failed.ToString(), sb);
            tr(pending.ToString(), sb);
            tr(total.ToString(), sb);
            sb.Append("</tr>");            
            rows.Add(sb.ToString());
        }

        /// <summary>
        /// Writes one td cell with its value HTML-encoded, so period names cannot inject markup.
        /// </summary>
        static void tr(string value, StringBuilder s)
        {
            s.Append("<td>");
            s.Append(HttpUtility.HtmlEncode(value));
            s.Append("</td>");
        }

        /// <summary>
        /// Writes one th cell with the value appended as given, without encoding.
        /// </summary>
        static void th(string value, StringBuilder s)
        {
            s.Append("<th>");
            s.Append(value);
            s.Append("</th>");
        }

        /// <summary>
        /// Header texts come from the Reporting resources, and their order sets the column meaning
        /// for every row.
        /// </summary>
        private String MessagesRowHeadingHtml()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<tr>");
            th(Resources.txtColumnPeriodName,sb);
            th(Resources.txtColumnCountIn, sb);
            th(Resources.txtColumnCountOut, sb);
            th(Resources.txtColumnFailed, sb);
            th(Resources.txtColumnPending, sb);
            th(Resources.txtColumnTotal, sb);
            sb.Append("</tr>");
            return sb.ToString();
        }
    }
}
