/*
 * A Windows Forms sudoku game. On load it opens a text file of puzzles and copies the next 9x9
 * puzzle into Grid, which holds the given digits, and into Ans, which is the player's board. It
 * then starts a one-second timer that counts up in Time_label. A left click is turned into a cell
 * in MouseFocus by MouseDown. MouseUp then enables Input if that cell is empty, and KeyPress
 * writes the typed digit 1 to 9 into Ans. Paint redraws the whole board, marks clashing entries in
 * red and checks for a win after each draw.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;

namespace SudokuGame
{
    public partial class Main_Form : Form
    {
        #region 窗体设置的一些api函数
        /// <summary>
        /// Shows the standard Windows About box, used by About_ToolStripMenuItem_Click with the
        /// form's title and icon.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ShellAbout")]
        static extern int ShellAbout(IntPtr hWnd, string szApp, string szOtherStuff, IntPtr hIcon);
        #endregion

        #region 调用位于dll链接库中的数独生成函数
        [DllImport("SudokuGUIProject.dll")]
        static extern void sudoku();
        #endregion

        #region 建立窗体,启用双缓冲模式(防止闪屏)
        public Main_Form()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }
        #endregion

        #region 窗体载入设置的函数
        /// <summary>
        /// The reader must be open before NewGame_ToolStripMenuItem_Click runs, because that
        /// handler calls Read_sudoku. The relative path is resolved against the process's current
        /// directory.
        /// </summary>
        private void Main_Form_Load(object sender, EventArgs e)
        {
            fp = ".\\sudoku.txt"; //游戏文件地址
            sr = File.OpenText(fp); //用streamreader打开游戏文件地址
            Init();
            NewGame_ToolStripMenuItem_Click(sender, e);
        }
        #endregion

        #region 窗体初始化
        const int N_sudoku = 9; //数独网格边长(9*9)
        /// <summary>
        /// The last digit typed into the board, reset to 0 whenever a key is rejected.
        /// </summary>
        int num;//点击部分的数字
        /// <summary>
        /// Puzzle givens, with 0 for an empty cell; cells that are non-zero here can never be
        /// edited.
        /// </summary>
        int[,] Grid;
        /// <summary>
        /// Givens plus the player's entries; starts as a copy of Grid, so a full, clash-free Ans is
        /// a win.
        /// </summary>
        int[,] Ans;
        bool Game_run;//判断游戏是否开始
        bool MouseLeft;//鼠?点击左键判?
        bool Input;//输入符合数独游戏规则判?
        /// <summary>
        /// X is the 1-based row and Y the 1-based column, which is the reverse of screen axes;
        /// (0,0) means no cell is selected.
        /// </summary>
        Point MouseFocus;//点?答案部分位置坐?
        string fp;
        StreamReader sr;
        /// <summary>
        /// Resets the timer label and all game state and sizes the window. The arrays are replaced
        /// with all-zero ones, so Read_sudoku must follow before painting a game.
        /// </summary>
        private void Init() //游戏初始化?数
        {
            Time_label.Text = "0"; //游戏时间初始化
            Game_timer.Enabled = false; //计?器初始化
            Game_run = false; //判?游戏?态初始化
            Main_Form_Size_Set();  //游戏窗体初始化
            Grid = new int[N_sudoku, N_sudoku]; //游戏数独网格初始化
            Ans = new int[N_sudoku, N_sudoku]; //游戏答案数独网格初始化
            num = 0; //输入?案初始化
            Input = false; //数独游戏?入?案判?初始化
        }
        #endregion

        #region 菜单栏按?点击
        /// <summary>
        /// Init clears both arrays before Read_sudoku fills them. Refresh then repaints at once
        /// rather than waiting for the next paint message.
        /// </summary>
        private void NewGame_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            #region 游戏开始新游戏
            Init();
            Read_sudoku();
            Game_run = true; //判?开始游戏
            Game_timer.Enabled = true; //计?器工作
            this.Refresh(); //重新更新游?界面
            #endregion
            
        }
        #endregion
        #region 菜单栏?出游戏
        private void Exit_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes the puzzle file before closing the form.
            sr.Close();
            Close();
        }
        #endregion
        #region 菜单栏关于
        private void About_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShellAbout(this.Handle, "数独游戏" /*"应用程序标题" 对应窗体标题*/, "A sudoku game using CSharp language by Sample_Author\nsudoku V1.0", this.Icon.Handle);
        }
        #endregion
        #region 游?界面更新
        private void Main_Form_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn while Game_run is false, which includes the time after a win.
            if (Game_run)
            {
                
                Graphics g = e.Graphics;
                e.Graphics.Clear(Color.LemonChiffon);
                 
                // The board's top-left corner is 6 pixels in from the left and 6 below the menu
                // strip and top panel. Each cell has a 34-pixel pitch with a 32-pixel fill offset
                // by 1, so the 2-pixel gaps show as grid lines. For example, row 2, column 3
                // (0-based) is filled from x = 6 + 102 + 1 = 109.
                int startPointX = 6, startPointY = 6 + MainMenuStrip.Height + Top_panel.Height;//绘制界面坐标初始化
                Font font = new Font("Consolas", 16); //数字字体,绘制完后释放

                for (int i = 0; i < N_sudoku; i++)
                {
                    for (int j = 0; j < N_sudoku; j++)
                    {
                        // Empty cells get a translucent fill (alpha 50), the selected empty cell a
                        // lighter one (alpha 20), and given cells a solid fill.
                        if (Grid[i, j] == 0)
                        {
                            // MouseFocus is 1-based while i and j are 0-based, hence the minus
                            // one.
                            if (i == MouseFocus.X - 1 && j == MouseFocus.Y - 1)
                            {
                                Rectangle rect = new Rectangle(startPointX + 34 * j + 1, startPointY + 34 * i + 1, 32, 32);
                                using (Brush brush = new SolidBrush(Color.FromArgb(20, Color.SandyBrown))) g.FillRectangle(brush, rect);
                            }
                            else
                            {
                                Rectangle rect = new Rectangle(startPointX + 34 * j + 1, startPointY + 34 * i + 1, 32, 32);
                                using (Brush brush = new SolidBrush(Color.FromArgb(50, Color.SandyBrown))) g.FillRectangle(brush, rect);
                            }
                        }
                        else
                        {
                            Rectangle rect = new Rectangle(startPointX + 34 * j + 1, startPointY + 34 * i + 1, 32, 32);
                            g.FillRectangle(Brushes.SandyBrown, rect);
                        }
                        if (Grid[i, j] != 0)
                        {
                            // Each given digit gets its own brush; Blue is the default and also
                            // the colour for 1.
                            Brush pen = Brushes.Blue;
                            if (Grid[i, j] == 1)
                            {
                                pen = Brushes.Blue;
                            }
                            if (Grid[i, j] == 2)
                            {
                                pen = Brushes.Green;
                            }
                            if (Grid[i, j] == 3)
                            {
                                pen = Brushes.Gold;
                            }
                            if (Grid[i, j] == 4)
                            {
                                pen = Brushes.DarkBlue;
                            }
                            if (Grid[i, j] == 5)
                            {
                                pen = Brushes.DarkRed;
                            }
                            if (Grid[i, j] == 6)
                            {
                                pen = Brushes.DarkSeaGreen;
                            }
                            if (Grid[i, j] == 7)
                            {
                                pen = Brushes.DarkGreen;
                            }
                            if (Grid[i, j] == 8)
                            {
                                pen = Brushes.Pink;
                            }
                            if (Grid[i, j] == 9)
                            {
                                pen = Brushes.DeepPink;
                            }
                            // Measuring the string centres the digit in the 32-pixel cell: half of
                            // the unused width and height goes on each side.
                            SizeF sz = g.MeasureString(Grid[i, j].ToString(), font);
                            g.DrawString(Grid[i, j].ToString(), font, pen, startPointX + 34 * j + 1 + (32 - sz.Width) / 2, startPointY + 34 * i + 1 + (32 - sz.Height) / 2);
                        }
                        else
                        {
                            // Player entries show red when Ans_Check finds the same digit
                            // elsewhere in the row, column or box, and black otherwise; empty
                            // cells (0) draw no text.
                            if (1 <= Ans[i, j] && Ans[i, j] <= 9)
                            {
                                Brush pen;
                                if (!Ans_Check(i, j)) //检查正确性
                                {
                                    pen = Brushes.Red;
                                }
                                else
                                {
                                    pen = Brushes.Black;
                                }
                                SizeF sz = g.MeasureString(Ans[i, j].ToString(), font);
                                g.DrawString(Ans[i, j].ToString(), font, pen, startPointX + 34 * j + 1 + (32 - sz.Width) / 2, startPointY + 34 * i + 1 + (32 - sz.Height) / 2);
                            }
                        }
                    }
                }
                font.Dispose();
                // Game_run is cleared before the modal message box, so any repaint while the box
                // is open skips this check and the message appears only once.
                if (Judge_Win())
                {
                    Game_run = false;
                    Game_timer.Enabled = false;//计时器停掉
                    MessageBox.Show("         ：）你赢了！（："+"      \n游戏时间： "+Time_label.Text);
                }
            }
        }
        #endregion
        #region 鼠标移?事件
        private void Main_Form_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The board spans 306 pixels (9 × 34) in each direction from its corner. A click
                // outside it clears the selection instead of choosing a cell.
                if (e.X < 6 || e.X >= 312 || e.Y < 6 + MainMenuStrip.Height + Top_panel.Height || e.Y >= 6 + MainMenuStrip.Height + Top_panel.Height + 306)
                {
                    MouseFocus.X = 0;
                    MouseFocus.Y = 0;
                    return;
                }
                MouseLeft = true;
                // For example, a click at x = 80 gives (80 - 6) / 34 + 1 = 3, so column 3 in
                // 1-based numbering.
                MouseFocus.Y = (e.X - 6) / 34 + 1; //列
                MouseFocus.X = (e.Y - MainMenuStrip.Height - Top_panel.Height - 6) / 34 + 1; //?
            }
            
        }
        #endregion
        #region 鼠?松?事件
        /// <summary>
        /// Acts only after a left press inside the board. Input is enabled and the highlight
        /// repainted only when the chosen cell holds no given.
        /// </summary>
        private void Main_Form_MouseUp(object sender, MouseEventArgs e)
        {
            if (Game_run)
            {
                if (MouseLeft)
                {
                    int X = MouseFocus.X - 1, Y = MouseFocus.Y - 1;
                    // Both indexes are -1 when MouseDown cleared the focus, so this skips clicks
                    // outside the board.
                    if (X >= 0 && Y >= 0)
                    {
                        KeyPreview = true;
                        if (Grid[X, Y] == 0)
                        {
                            Input = true;
                            Refresh();
                        }
                    }
                }
            }
        }
        #endregion
        #region 按键事件检测
        private void Main_Form_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The test '0' < KeyChar leaves 0 out, so only 1 to 9 are accepted. KeyChar - '0' turns
            // the character into its digit.
            if ('0' < e.KeyChar && e.KeyChar <= '9' && Input
                && MouseFocus.X > 0 && MouseFocus.Y > 0 && Grid[MouseFocus.X - 1, MouseFocus.Y - 1] == 0)
            {
                num = e.KeyChar - '0';
                Ans[MouseFocus.X - 1, MouseFocus.Y - 1] = num;
                Refresh();
                // Clearing MouseLeft means another click is needed before MouseUp acts again.
                MouseLeft = false;
            }
            else
            {
                num = 0;
            }
            // Key previewing is switched off after every key, accepted or not, and switched on
            // again by the next click on the board.
            KeyPreview = false; //关闭键盘响应
        }
        #endregion
        #region 游戏文件读取
        private void Read_sudoku()
        {
            int i, j;
            string[] data;

            // Reopening restarts at the first puzzle once the reader has consumed the whole file.
            if (sr.EndOfStream) //文件读完后从第一个数独重新开始
            {
                sr.Close();
                sr = File.OpenText(fp);
            }
            for (i = 0; i < N_sudoku; i++)
            {
                // Each puzzle is 9 lines of 9 space-separated integers, with 0 for an empty cell.
                // The reader stays open between games, so each new game takes the next puzzle in
                // the file. Once the file is used up, the check above opens it anew at the first
                // puzzle.
                data = sr.ReadLine().Split(' ');

                for (j = 0; j < N_sudoku; j++)
                {
                    // A row with fewer than nine fields, or a field that is not an integer, makes
                    // this throw.
                    Grid[i, j] = Convert.ToInt32(data[j]);
                    Ans[i, j] = Grid[i, j];
                }
            }
            // Skips the single line that follows each puzzle's nine rows, so puzzles in the file
            // are separated by one line.
            sr.ReadLine();
        }
        #endregion
        #region 游戏计时器
        private void Game_timer_Tick(object sender, EventArgs e) //计时器事件
        {
            // The label text itself stores the elapsed seconds, parsed and incremented on each
            // 1000 ms tick. Init resets it to "0".
            Time_label.Text = Convert.ToString(Convert.ToInt32(Time_label.Text) + 1);
        }
        #endregion
        #region 窗体大小设置
        /*
         * 窗体的大小和游戏界面大小设置相关
         */
        private void Main_Form_Size_Set() //窗体初始化
        {
            // The window's outer size exceeds its client area by the border and title bar, so
            // adding these differences back makes the client area exactly the requested size.
            int border_x = Width - ClientSize.Width, border_y = Height - ClientSize.Height; //窗体宽度,高度补正
            int Total_Border_y = MainMenuStrip.Height + Top_panel.Height; //窗体总共需要下拉高度
            // 318 = 6 + 306 + 6: the board plus a 6-pixel margin on each side. The height adds the
            // menu and panel heights on top.
            Width = 318 + border_x; //窗体宽度控制   
            Height = 318+Total_Border_y + border_y; //窗体高度控制
        }
        #endregion
        #region 游戏合法性检测
        /// <summary>
        /// The zero scan is still needed after the clash scan. An empty cell whose row, column and
        /// box contain no other 0 passes Ans_Check, because 0 matches no filled digit.
        /// </summary>
        private bool Judge_Win()
        {
            for (int i = 0; i < N_sudoku; i++)
            {
                for (int j = 0; j < N_sudoku; j++)
                {
                    if (!Ans_Check(i, j)) //检查正确性
                    {
                        return false;
                    }
                }
            }
            for (int i = 0; i < N_sudoku; i++)
            {
                for (int j = 0; j < N_sudoku; j++)
                {
                    if (Ans[i, j] == 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Returns false when the value at row x, column y also appears elsewhere in the same
        /// column, row or 3x3 box. Empty cells count as value 0 and so clash with other empty
        /// cells.
        /// </summary>
        private bool Ans_Check(int x, int y) //判?该?字相同
        {
            for (int i = 0; i < N_sudoku; i++) //排除重复值
            {
                if (i != x && Ans[i, y] == Ans[x, y]) //列方向比较 
                {
                    return false;
                }
                if (i != y && Ans[x, y] == Ans[x, i]) //行方向比较 
                {
                    return false;
                }
            }
            // Rounds down to the box's first row and column; for example, x = 5 gives 5 / 3 * 3 =
            // 3, so rows 3 to 5.
            int start_X = x / 3 * 3, start_Y = y / 3 * 3;
            for (int i = start_X; i < start_X + 3; i++)
            {
                for (int j = start_Y; j < start_Y + 3; j++)
                {
                    // Cells sharing row x or column y were already compared in the loop above, so
                    // only the other four box cells are checked here.
                    if ((i != x) && (j != y) && (Ans[i, j] == Ans[x, y]))
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion
        #region sudoku游戏内容生成
        private void Generator_sudoku()
        {
        }
        #endregion
    }
}
