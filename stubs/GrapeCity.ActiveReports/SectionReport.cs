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

        public void Run()
        {
            Run(false);
        }

        public void Run(bool syncDocument)
        {
            Document.Pages.Clear();
            page = null;
            List<object> rows = Rows();
            row = rows.FirstOrDefault();
            StartPage(true);
            List<GroupHeader> headers = Sections.OfType<GroupHeader>().ToList();
            List<GroupFooter> footers = Sections.OfType<GroupFooter>().Reverse().ToList();
            OpenGroups(headers, 0);
            for (int i = 0; i < rows.Count; i++)
            {
                if (i > 0)
                {
                    int level = headers.FindIndex(h => !string.IsNullOrEmpty(h.DataField) && !Equals(Value(rows[i - 1], h.DataField), Value(rows[i], h.DataField)));
                    if (level >= 0)
                    {
                        CloseGroups(footers, level);
                        row = rows[i];
                        OpenGroups(headers, level);
                    }
                }
                row = rows[i];
                Place(Section<Detail>());
            }
            CloseGroups(footers, 0);
            Place(Section<ReportFooter>());
            EndPage();
        }

        internal float RunInline(float left, float top, List<PageItem> items)
        {
            float start = top;
            List<object> rows = Rows();
            row = rows.FirstOrDefault();
            List<Section> sections = new List<Section> { Section<ReportHeader>() };
            sections.AddRange(Sections.OfType<GroupHeader>());
            foreach (object r in rows)
            {
                sections.Add(Section<Detail>());
            }
            sections.AddRange(Sections.OfType<GroupFooter>().Reverse());
            sections.Add(Section<ReportFooter>());
            int detailIndex = 0;
            foreach (Section section in sections.Where(s => s != null))
            {
                if (section is Detail) row = rows[detailIndex++];
                Band band = section.Layout(this, row, left);
                if (band == null) continue;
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

        private static object Value(object item, string field)
        {
            var property = item == null ? null : item.GetType().GetProperty(field);
            return property == null ? null : property.GetValue(item, null);
        }

        private T Section<T>() where T : Section
        {
            return Sections.OfType<T>().FirstOrDefault();
        }

        private void OpenGroups(List<GroupHeader> headers, int level)
        {
            for (int i = level; i < headers.Count; i++) Place(headers[i]);
        }

        private void CloseGroups(List<GroupFooter> footers, int level)
        {
            for (int i = 0; i < footers.Count - level; i++) Place(footers[i]);
        }

        private void StartPage(bool first)
        {
            page = new Page(PageSettings.PaperWidth, PageSettings.PaperHeight);
            Document.Pages.Add(page);
            y = PageSettings.Margins.Top;
            PageFooter footer = Section<PageFooter>();
            bottom = PageSettings.PaperHeight - PageSettings.Margins.Bottom - (footer != null && footer.Visible ? footer.Height : 0);
            foreach (Section section in new Section[] { first ? Section<ReportHeader>() : null, Section<PageHeader>() })
            {
                Band band = section == null ? null : section.Layout(this, row, PageSettings.Margins.Left);
                if (band == null) continue;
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
            StartPage(false);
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
            Queue<float> breaks = new Queue<float>(band.Breaks.OrderBy(b => b));
            foreach (PageItem item in band.Items.OrderBy(i => i.Top).ToList())
            {
                while (breaks.Count > 0 && item.Top >= breaks.Peek() - 0.001f)
                {
                    NewPage();
                    baseY = y;
                    offset = breaks.Dequeue();
                }
                if (baseY + item.Bottom - offset > bottom + 0.001f && baseY + item.Top - offset > bodyTop + 0.001f)
                {
                    NewPage();
                    baseY = y;
                    offset = item.Top;
                }
                item.Y += baseY - offset;
                page.Items.Add(item);
            }
            while (breaks.Count > 0)
            {
                NewPage();
                baseY = y;
                offset = breaks.Dequeue();
            }
            y = baseY + band.Height - offset;
        }
    }
}
