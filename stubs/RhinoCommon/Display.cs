// Stand-in for RhinoCommon's layout pages and PDF writer (Rhino.Display, Rhino.FileIO, the view table). Rhino is a
// CAD host, neither served nor rebuilt here, and nothing is rendered: each page added to a PDF is a blank page.
using System.Collections.Generic;
using System.IO;
using System.Text;
using Rhino.Display;

namespace Rhino.Display
{
    public class RhinoPageView
    {
        public string PageName { get; set; }

        internal RhinoPageView(string pageName)
        {
            PageName = pageName;
        }
    }

    public class ViewCaptureSettings
    {
        public RhinoPageView SourcePageView { get; }
        public double Resolution { get; }

        public ViewCaptureSettings(RhinoPageView sourcePageView, double dpi)
        {
            SourcePageView = sourcePageView;
            Resolution = dpi;
        }
    }
}

namespace Rhino.DocObjects.Tables
{
    public class ViewTable
    {
        private readonly List<RhinoPageView> pageViews = new List<RhinoPageView>();

        public RhinoPageView AddPageView(string title)
        {
            var pageView = new RhinoPageView(title);
            pageViews.Add(pageView);
            return pageView;
        }

        public RhinoPageView[] GetPageViews()
        {
            return pageViews.ToArray();
        }
    }
}

namespace Rhino.FileIO
{
    public class FilePdf
    {
        private readonly List<ViewCaptureSettings> pages = new List<ViewCaptureSettings>();

        private FilePdf()
        {
        }

        public static FilePdf Create()
        {
            return new FilePdf();
        }

        public int AddPage(ViewCaptureSettings settings)
        {
            pages.Add(settings);
            return pages.Count;
        }

        /// <summary>
        /// A PDF with one blank A4 page per page added.
        /// </summary>
        public void Write(string filename)
        {
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>" };
            var kids = new StringBuilder();
            for (int i = 0; i < pages.Count; i++)
            {
                kids.Append($"{i + 3} 0 R ");
            }
            objects.Add($"<< /Type /Pages /Kids [{kids}] /Count {pages.Count} >>");
            // Neither the capture settings nor the page's own size is read: every page gets the
            // same 595 by 842 point box, whereas Rhino sizes and renders each page from the
            // captured layout.
            pages.ForEach(page => objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] >>"));

            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            var xref = pdf.Length;
            pdf.Append($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
            offsets.ForEach(offset => pdf.Append($"{offset:D10} 00000 n \n"));
            pdf.Append($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            File.WriteAllText(filename, pdf.ToString(), Encoding.ASCII);
        }
    }
}
