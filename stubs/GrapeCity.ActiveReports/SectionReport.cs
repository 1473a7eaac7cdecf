// Stand-in for GrapeCity ActiveReports (section reports): only the members VelroRa calls. The report: lays its sections out on pages with bound data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

namespace GrapeCity.ActiveReports
{
    public class SectionReport : Component, ISupportInitialize
    {
        private Page page;
        private float y, bodyTop, bottom;
        private object row;

        public SectionReport()
        {
            Sections = new SectionCollection();
            PageSettings = new PageSettings();
            StyleSheet = new StyleSheet();
            Document = new SectionDocument();
            PrintWidth = 6.5f;
            MasterReport = true;
        }

        public object DataSource { get; set; }
        public SectionCollection Sections { get; private set; }
        public PageSettings PageSettings { get; private set; }
        public StyleSheet StyleSheet { get; private set; }
        public float PrintWidth { get; set; }
        public bool MasterReport { get; set; }
        public SectionDocument Document { get; private set; }

        public event EventHandler PageEnd;

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        public void Run(bool syncDocument)
        {
            Document.Pages.Clear();
            page = null;
            List<object> rows = Rows();
            row = rows.FirstOrDefault();
            StartPage();
            Sections.OfType<GroupHeader>().ToList().ForEach(Place);
            foreach (object r in rows)
            {
                row = r;
                Place(Section<Detail>());
            }
            Sections.OfType<GroupFooter>().Reverse().ToList().ForEach(Place);
            EndPage();
        }

        internal float RunInline(float left, float top, List<PageItem> items)
        {
            float start = top;
            List<object> rows = Rows();
            row = rows.FirstOrDefault();
            List<Section> sections = new List<Section>(Sections.OfType<GroupHeader>());
            foreach (object r in rows)
            {
                sections.Add(Section<Detail>());
            }
            sections.AddRange(Sections.OfType<GroupFooter>().Reverse());
            int detailIndex = 0;
            foreach (Section section in sections)
            {
                if (section is Detail) row = rows[detailIndex++];
                Band band = section.Layout(this, row, left);
                foreach (PageItem item in band.Items)
                {
                    item.Y += top;
                    items.Add(item);
                }
                top += band.Height;
            }
            return top - start;
        }

        private List<object> Rows()
        {
            IEnumerable source = DataSource as IEnumerable;
            return source == null ? new List<object> { null } : source.Cast<object>().ToList();
        }

        private T Section<T>() where T : Section
        {
            return Sections.OfType<T>().FirstOrDefault();
        }

        private void StartPage()
        {
            page = new Page(PageSettings.PaperWidth, PageSettings.PaperHeight);
            Document.Pages.Add(page);
            y = PageSettings.Margins.Top;
            PageFooter footer = Section<PageFooter>();
            bottom = PageSettings.PaperHeight - PageSettings.Margins.Bottom - (footer != null ? footer.Height : 0);
            PageHeader header = Section<PageHeader>();
            if (header != null)
            {
                Band band = header.Layout(this, row, PageSettings.Margins.Left);
                Add(band.Items, y);
                y += band.Height;
            }
            bodyTop = y;
        }

        private void EndPage()
        {
            PageFooter footer = Section<PageFooter>();
            Band band = footer == null ? null : footer.Layout(this, row, PageSettings.Margins.Left);
            if (band != null) Add(band.Items, PageSettings.PaperHeight - PageSettings.Margins.Bottom - footer.Height);
            if (PageEnd != null) PageEnd(this, EventArgs.Empty);
        }

        private void NewPage()
        {
            EndPage();
            StartPage();
        }

        private void Add(IEnumerable<PageItem> items, float top)
        {
            foreach (PageItem item in items)
            {
                item.Y += top;
                page.Items.Add(item);
            }
        }

        private void Place(Section section)
        {
            Band band = section == null ? null : section.Layout(this, row, PageSettings.Margins.Left);
            if (band == null) return;
            if (y + band.Height > bottom + 0.001f && y > bodyTop + 0.001f && (band.KeepTogether || band.Height <= bottom - bodyTop)) NewPage();
            float baseY = y, offset = 0;
            foreach (PageItem item in band.Items.OrderBy(i => i.Top).ToList())
            {
                if (baseY + item.Bottom - offset > bottom + 0.001f && baseY + item.Top - offset > bodyTop + 0.001f)
                {
                    NewPage();
                    baseY = y;
                    offset = item.Top;
                }
                item.Y += baseY - offset;
                page.Items.Add(item);
            }
            y = baseY + band.Height - offset;
        }
    }
}
