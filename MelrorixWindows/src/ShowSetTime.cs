/*
 * Keeps the chosen hours of one week in a 7×24 bool grid, day 0 being Monday, and every path
 * writes only that array. Mouse events toggle cells and invalidate the panel, the paint handler
 * draws the array, and ListPlanScheduleType converts it to and from runs of hours. The OK button
 * closes the form only when at least one cell is set. Set ListPlanScheduleType after construction:
 * its setter first resets the whole grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melrorix.MyControl;
using RENNOTIA.Model;

namespace Melrorix.Windows
{
    /// <summary>
    /// Edits a plan's delivery schedule on a week-by-hour grid (rows Monday to Sunday, columns
    /// 0 to 23; a filled cell is an hour the plan runs; clicking or dragging over cells toggles
    /// them). ListPlanScheduleType is read and written as slots {WeekDay 1-7, StartHour,
    /// EndHour} with EndHour exclusive, one per run of hours; a full week is an empty list,
    /// which the plan shows as "all time". ShowSetTime(true) starts with every hour chosen.
    /// </summary>
    public class ShowSetTime : MyDialogForm
    {
        /// <summary>
        /// Every cell is a 20-pixel square. The first 50 pixels hold the day names and the top 20
        /// pixels hold the hour numbers; HitTest and grid_Paint both use that literal 20.
        /// </summary>
        private const int CellSize = 20;
        private const int GridLeft = 50;
        private static readonly string[] Days = { "星期一", "星期二", "星期三", "星期四", "星期五", "星期六", "星期日" };
        /// <summary>
        /// Indexed [day, hour]: [0, 9] is Monday 9:00–10:00.
        /// </summary>
        private readonly bool[,] hours = new bool[7, 24];
        private readonly Panel grid = new Panel();
        /// <summary>
        /// dragValue is what a drag writes to each cell it crosses, taken from the first cell
        /// clicked. dragging is true between MouseDown and MouseUp.
        /// </summary>
        private bool dragValue;
        private bool dragging;

        public ShowSetTime()
        {
            HeaderText = "设置推广时段";
            CloseButton = true;
            // Width is 50 + 24·20 + 20 = 550 pixels.
            ClientSize = new Size(GridLeft + 24 * CellSize + 20, HeaderHeight + 24 + 7 * CellSize + 80);
            // The extra pixel keeps the right and bottom edges of the last cells inside the panel,
            // because DrawRectangle draws one pixel past the width.
            grid.Bounds = new Rectangle(10, HeaderHeight + 10, GridLeft + 24 * CellSize + 1, 20 + 7 * CellSize + 1);
            grid.Paint += grid_Paint;
            grid.MouseDown += grid_MouseDown;
            grid.MouseMove += grid_MouseMove;
            grid.MouseUp += (s, e) => dragging = false;
            // DoubleBuffered is protected on Panel, so it is set through reflection; this stops
            // flicker from the repaint on every dragged cell.
            typeof(Panel).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(grid, true, null);
            MyButton all = new MyButton();
            all.Text = "全部时段";
            all.Bounds = new Rectangle(10, grid.Bottom + 12, 80, 24);
            all.Click += (s, e) => { SetAll(true); grid.Invalidate(); };
            MyButton clear = new MyButton();
            clear.Text = "清空";
            clear.Bounds = new Rectangle(98, grid.Bottom + 12, 72, 24);
            clear.Click += (s, e) => { SetAll(false); grid.Invalidate(); };
            Label lbError = new Label();
            lbError.ForeColor = Color.Red;
            lbError.Bounds = new Rectangle(180, grid.Bottom + 16, 180, 20);
            MyButton ok = new MyButton();
            ok.Text = "确定";
            ok.Bounds = new Rectangle(ClientSize.Width - 170, grid.Bottom + 12, 72, 24);
            // A plan needs at least one hour to run in; no hour at all is refused.
            ok.Click += (s, e) =>
            {
                // foreach over a 2-D array visits all 168 cells.
                foreach (bool hour in hours)
                {
                    if (hour)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                        return;
                    }
                }
                // The OK button has no DialogResult, so the form stays open with this message.
                lbError.Text = "请至少选择一个推广时段";
            };
            MyButton cancel = new MyButton();
            cancel.Text = "取消";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Bounds = new Rectangle(ClientSize.Width - 88, grid.Bottom + 12, 72, 24);
            Controls.AddRange(new Control[] { grid, all, clear, lbError, ok, cancel });
            CancelButton = cancel;
        }

        /// <param name="allTime">true: every hour starts chosen (a plan without a schedule).</param>
        public ShowSetTime(bool allTime)
            : this()
        {
            // With false, the grid starts empty.
            SetAll(allTime);
        }

        public List<MPlan.MSchedule> ListPlanScheduleType
        {
            get
            {
                List<MPlan.MSchedule> list = new List<MPlan.MSchedule>();
                bool all = true;
                // Each day is scanned left to right, and each run of set hours becomes one slot.
                // Example: Monday 9, 10, 11 and 14 give {1, 9, 12} and {1, 14, 15}.
                for (int d = 0; d < 7; d++)
                {
                    int h = 0;
                    while (h < 24)
                    {
                        // all stays true only if no cleared cell is ever seen.
                        if (!hours[d, h]) { all = false; h++; continue; }
                        int start = h;
                        while (h < 24 && hours[d, h]) h++;
                        list.Add(new MPlan.MSchedule { WeekDay = d + 1, StartHour = start, EndHour = h });
                    }
                }
                // A week with every hour set returns an empty list instead of seven 0–24 slots.
                if (all)
                    list.Clear();
                return list;
            }
            set
            {
                // A null or empty list selects the whole week. Any other list clears the grid
                // first, so only its slots end up set.
                SetAll(value == null || value.Count == 0);
                if (value == null)
                    return;
                foreach (MPlan.MSchedule slot in value)
                {
                    // A slot with a day outside 1–7 is skipped.
                    if (slot.WeekDay < 1 || slot.WeekDay > 7)
                        continue;
                    // Hours are clamped to 0–24, so {3, 20, 30} fills Wednesday 20–23 only.
                    for (long h = Math.Max(0, slot.StartHour); h < Math.Min(24, slot.EndHour); h++)
                        hours[slot.WeekDay - 1, h] = true;
                }
                grid.Invalidate();
            }
        }

        private void SetAll(bool value)
        {
            for (int d = 0; d < 7; d++)
                for (int h = 0; h < 24; h++)
                    hours[d, h] = value;
        }

        private bool HitTest(Point p, out int day, out int hour)
        {
            // Integer division truncates toward zero, so (p.Y − 20) from −19 to −1 gives day 0.
            // The p.X and p.Y checks stop clicks on the labels from landing in row or column 0.
            // Example: (95, 65) gives day 2 (Wednesday), hour 2.
            day = (p.Y - 20) / CellSize;
            hour = (p.X - GridLeft) / CellSize;
            return p.X >= GridLeft && p.Y >= 20 && day >= 0 && day < 7 && hour >= 0 && hour < 24;
        }

        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            int d, h;
            if (e.Button != MouseButtons.Left || !HitTest(e.Location, out d, out h))
                return;
            // The first cell is flipped, and its new value is then applied to the rest of the
            // drag.
            dragValue = !hours[d, h];
            dragging = true;
            hours[d, h] = dragValue;
            grid.Invalidate();
        }

        private void grid_MouseMove(object sender, MouseEventArgs e)
        {
            int d, h;
            // Cells that already hold dragValue are skipped, so a drag only repaints when
            // something changes.
            if (!dragging || !HitTest(e.Location, out d, out h) || hours[d, h] == dragValue)
                return;
            hours[d, h] = dragValue;
            grid.Invalidate();
        }

        private void grid_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (SolidBrush on = new SolidBrush(Color.FromArgb(51, 139, 210)))
            using (Pen line = new Pen(Color.FromArgb(207, 218, 225)))
            {
                // Draws the hour numbers across the 20-pixel header row.
                for (int h = 0; h < 24; h++)
                    TextRenderer.DrawText(g, h.ToString(), Font, new Rectangle(GridLeft + h * CellSize, 0, CellSize, 20), Color.Black);
                for (int d = 0; d < 7; d++)
                {
                    TextRenderer.DrawText(g, Days[d], Font, new Rectangle(0, 20 + d * CellSize, GridLeft, CellSize), Color.Black,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                    for (int h = 0; h < 24; h++)
                    {
                        Rectangle cell = new Rectangle(GridLeft + h * CellSize, 20 + d * CellSize, CellSize, CellSize);
                        // Each cell is filled first and then outlined, so the grid lines stay
                        // visible over the fill.
                        if (hours[d, h])
                            g.FillRectangle(on, cell);
                        g.DrawRectangle(line, cell);
                    }
                }
            }
        }
    }
}
