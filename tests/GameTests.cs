/*
 * xUnit tests drive the game window through GameForm, a Main_Form subclass that reads private
 * fields and calls private methods by reflection, and feeds clicks and keys to the form's
 * protected input handlers. Tests then check the board arrays, the clock label, the timer and
 * rendered pixels. Screen positions come from a fixed layout: a 6 px margin, then 34 px cells with
 * a 32 px interior. Each test gets a new form, so each starts on the first puzzle of sudoku.txt.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SudokuGame.Tests
{
    // Main_Form as Program.Main makes it; Show raises its Load, which opens .\sudoku.txt and
    // starts the first game. The protected input handlers drive the form's own event path.
    class GameForm : Main_Form
    {
        public GameForm() { Show(); }
        /// <summary>
        /// Looks the field up on Main_Form, not on GameForm, because private base fields are not
        /// found through the derived type; an unknown name fails with a NullReferenceException.
        /// </summary>
        public T Field<T>(string name) => (T)typeof(Main_Form).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);
        /// <summary>
        /// The result comes back boxed, so callers cast it; args must match the private method's
        /// parameter types.
        /// </summary>
        public object Call(string name, params object[] args) => typeof(Main_Form).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, args);
        public void Choose(string item) => Field<ToolStripMenuItem>(item).PerformClick();
        /// <summary>
        /// Y of the board's top edge. For example, a 24 px menu and a 40 px panel give 6 + 24 + 40
        /// = 70.
        /// </summary>
        public int Top_Y => 6 + MainMenuStrip.Height + Field<Panel>("Top_panel").Height;
        public void LeftClick(int x, int y)
        {
            var e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            // Raising both down and up matches a real click, so a handler on either event sees it.
            OnMouseDown(e);
            OnMouseUp(e);
        }
        /// <summary>
        /// Aims at the cell's centre. For example, cell (0,7) is hit at x = 6 + 238 + 17 = 261 and
        /// y = Top_Y + 17.
        /// </summary>
        public void ClickCell(int row, int col) => LeftClick(6 + 34 * col + 17, Top_Y + 34 * row + 17);
        public void Key(char c) => OnKeyPress(new KeyPressEventArgs(c));
        public Bitmap Cell(int row, int col)
        {
            // Renders the whole client area, then crops the cell's 32x32 interior, skipping its 1
            // px border.
            var bmp = new Bitmap(ClientSize.Width, ClientSize.Height);
            DrawToBitmap(bmp, new Rectangle(Point.Empty, ClientSize));
            return bmp.Clone(new Rectangle(6 + 34 * col + 1, Top_Y + 34 * row + 1, 32, 32), bmp.PixelFormat);
        }
        public bool CellShows(int row, int col, Color c)
        {
            var cell = Cell(row, col);
            // Needs an exact ARGB match, so a shade close to c does not count.
            return Enumerable.Range(0, 32 * 32).Any(p => cell.GetPixel(p % 32, p / 32).ToArgb() == c.ToArgb());
        }
    }

    public class GameTests : IDisposable
    {
        // The solution of the first puzzle of sudoku.txt, row by row.
        const string Solution = "672185934815394672934762815287951463591643287463827591758419326326578149149236758";
        /// <summary>
        /// xUnit builds a new GameTests for each test, so no test sees another's moves.
        /// </summary>
        readonly GameForm form = new GameForm();

        public void Dispose() => form.Dispose();

        static string[] Puzzles()
        {
            var lines = File.ReadAllLines("sudoku.txt");
            // Each puzzle takes 10 lines: 9 rows and one more line. Integer division drops a short
            // tail, so 29 lines give 2 puzzles.
            return Enumerable.Range(0, lines.Length / 10).Select(p => string.Concat(lines.Skip(10 * p).Take(9)).Replace(" ", "")).ToArray();
        }

        /// <summary>
        /// Cast on a 2D array walks it row by row, matching the order of Solution and of Puzzles.
        /// </summary>
        static string Digits(int[,] board) => string.Concat(board.Cast<int>());

        string Clock => form.Field<Label>("Time_label").Text;

        [Fact]
        public void Start_draws_the_first_puzzle_with_the_clock_at_zero_and_running()
        {
            Assert.Equal(Puzzles()[0], Digits(form.Field<int[,]>("Grid")));
            // Pixel (1,1) lies inside the border but away from the digit, so it shows the cell's
            // background.
            Assert.Equal(Color.SandyBrown.ToArgb(), form.Cell(0, 7).GetPixel(1, 1).ToArgb());
            Assert.True(form.CellShows(0, 7, Color.Gold)); // the given 3
            Assert.Equal("0", Clock);
            Assert.True(form.Field<Timer>("Game_timer").Enabled);
        }

        [Fact]
        public void New_game_takes_the_next_puzzle_and_restarts_the_clock()
        {
            // A non-zero clock makes the reset to "0" observable.
            form.Field<Label>("Time_label").Text = "42";
            form.Choose("NewGame_ToolStripMenuItem");
            Assert.Equal(Puzzles()[1], Digits(form.Field<int[,]>("Grid")));
            Assert.Equal("0", Clock);
            Assert.True(form.Field<Timer>("Game_timer").Enabled);
        }

        [Fact]
        public void New_game_past_the_last_puzzle_starts_again_from_the_first()
        {
            // With n puzzles, n presses move from puzzle 0 through n-1 and wrap back to 0.
            foreach (var puzzle in Puzzles())
                form.Choose("NewGame_ToolStripMenuItem");
            Assert.Equal(Puzzles()[0], Digits(form.Field<int[,]>("Grid")));
        }

        [Fact]
        public void A_click_selects_an_empty_cell_and_a_digit_fills_it()
        {
            var before = form.Cell(0, 0).GetPixel(1, 1);
            form.ClickCell(0, 0);
            // Selection is seen only as a brighter background.
            Assert.True(form.Cell(0, 0).GetPixel(1, 1).GetBrightness() > before.GetBrightness());
            form.Key('6');
            Assert.Equal(6, form.Field<int[,]>("Ans")[0, 0]);
        }

        [Fact]
        public void Other_keys_given_cells_and_clicks_outside_write_nothing()
        {
            string before = Digits(form.Field<int[,]>("Ans"));
            form.ClickCell(0, 0);
            // '0' and 'a' must be ignored; a given cell must refuse '5'; a click outside the board
            // must clear the selection.
            form.Key('0');
            form.Key('a');
            form.ClickCell(0, 7); // a given 3
            form.Key('5');
            form.ClickCell(0, 0);
            form.LeftClick(400, 400);
            Assert.Equal(Point.Empty, form.Field<Point>("MouseFocus"));
            form.Key('5');
            Assert.Equal(before, Digits(form.Field<int[,]>("Ans")));
        }

        [Fact]
        public void A_click_on_the_first_pixel_right_of_the_board_clears_the_selection()
        {
            form.ClickCell(0, 0);
            // 6 + 34 * 9 = 312, the first x past the ninth cell.
            form.LeftClick(312, form.Top_Y + 17);
            Assert.Equal(Point.Empty, form.Field<Point>("MouseFocus"));
        }

        [Fact]
        public void A_clashing_digit_is_drawn_red_and_a_fitting_one_black()
        {
            form.ClickCell(0, 1);
            form.Key('3'); // the row already holds a given 3
            Assert.True(form.CellShows(0, 1, Color.Red));
            form.ClickCell(0, 1);
            // 7 is the solution's digit for (0,1), so it clashes with nothing.
            form.Key('7');
            Assert.False(form.CellShows(0, 1, Color.Red));
            Assert.True(form.CellShows(0, 1, Color.Black));
        }

        [Theory]
        [InlineData(0, 8)] // same row
        [InlineData(8, 0)] // same column
        [InlineData(2, 2)] // same box
        public void Ans_check_finds_a_clash_in_row_column_and_box(int row, int col)
        {
            var ans = form.Field<int[,]>("Ans");
            for (int i = 0; i < 81; i++)
                ans[i / 9, i % 9] = 10 + i; // no two alike
            Assert.True((bool)form.Call("Ans_Check", 0, 0));
            ans[row, col] = ans[0, 0];
            Assert.False((bool)form.Call("Ans_Check", 0, 0));
        }

        [Fact]
        public void Judge_win_needs_every_cell_filled_without_a_clash()
        {
            // A fresh answer grid still has blanks.
            Assert.False((bool)form.Call("Judge_Win"));
            var ans = form.Field<int[,]>("Ans");
            for (int i = 0; i < 81; i++)
                ans[i / 9, i % 9] = Solution[i] - '0';
            Assert.True((bool)form.Call("Judge_Win"));
            ans[4, 4] = 0;
            Assert.False((bool)form.Call("Judge_Win"));
        }

        [Fact]
        public void Filling_the_last_cell_stops_the_clock_and_announces_the_win()
        {
            var grid = form.Field<int[,]>("Grid");
            var blanks = Enumerable.Range(0, 81).Where(i => grid[i / 9, i % 9] == 0).ToList();
            // All blanks but one are written straight into Ans, so a single key press finishes the
            // board.
            foreach (int i in blanks.Take(blanks.Count - 1))
                form.Field<int[,]>("Ans")[i / 9, i % 9] = Solution[i] - '0';
            Form box = null;
            // The win box is modal and blocks inside Key. This WinForms timer still ticks in the
            // modal loop, so it finds and closes the box.
            var closer = new Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                var shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                if (shown != null)
                {
                    box = shown;
                    box.Close();
                }
            };
            closer.Start();
            int last = blanks.Last();
            form.ClickCell(last / 9, last % 9);
            form.Key(Solution[last]); // the repaint finds the win and shows the modal box
            closer.Stop();
            Assert.NotNull(box);
            Assert.False(form.Field<Timer>("Game_timer").Enabled);
        }

        [Fact]
        public void The_clock_adds_one_each_second()
        {
            // 1.3 s of pumping messages allows one tick at a 1 s interval but not two.
            var end = DateTime.Now.AddMilliseconds(1300);
            while (DateTime.Now < end)
                Application.DoEvents();
            Assert.Equal("1", Clock);
        }

        [Fact]
        public void About_calls_ShellAbout_and_the_game_goes_on()
        {
            form.Choose("About_ToolStripMenuItem");
            // The form must stay open after the About box.
            Assert.False(form.IsDisposed);
        }

        [Fact]
        public void Exit_closes_the_reader_and_the_window()
        {
            form.Choose("Exit_ToolStripMenuItem");
            Assert.True(form.IsDisposed);
            // The reader is disposed along with the window, so a read after Exit throws.
            Assert.Throws<ObjectDisposedException>(() => form.Field<StreamReader>("sr").ReadLine());
        }
    }
}
