/*
 * Runs a two-player slime soccer game in one Windows Forms window. A 20 ms timer drives every
 * frame: it moves the ball under gravity, moves both slimes and keeps them inside the window,
 * pushes the ball away from a slime that touches it, bounces it off the field edges and nets,
 * counts goals, and checks whether the chosen goal target has been reached. The key handlers only
 * set velocity fields, and the next tick applies them. A goal-count button starts a match; the
 * Reset button appears with a winner banner and returns to the title with scores and mode flags
 * cleared.
 */
namespace bradeRel {
    public class Form1 : System.Windows.Forms.Form {
        private System.Windows.Forms.Label Grass;
        private System.Windows.Forms.PictureBox LeftNet;
        private System.Windows.Forms.PictureBox RightNet;
        private System.Windows.Forms.Timer Timer;
        private System.Windows.Forms.Label RedSlimeScore;
        private System.Windows.Forms.Label BlueSlimeScore;
        private System.Windows.Forms.Label RedSlime;
        private System.Windows.Forms.Label BlueSlime;
        private System.Windows.Forms.Label YellowBall;
        private System.Windows.Forms.Label PlayArea;
        private System.Windows.Forms.PictureBox Title;
        private System.Windows.Forms.Label OneGoal;
        private System.Windows.Forms.Label TenGoals;
        private System.Windows.Forms.Label FiveGoals;
        private System.Windows.Forms.Label ThreeGoals;
        private System.Windows.Forms.Label BlueLabel;
        private System.Windows.Forms.Label RedLabel;
        private System.Windows.Forms.Label Reset;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem instructionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem programmerToolStripMenuItem;
        /// <summary>
        /// Vertical jump velocity in pixels per tick, where negative means upward. It is 0 while
        /// the slime rests on the grass.
        /// </summary>
        private int RedJumpVel;
        /// <summary>
        /// Horizontal speed in pixels per tick, set to -5 or 5 by the keys and zeroed on key
        /// release or at a side wall.
        /// </summary>
        private int RedSlimeSpeedX;
        private int RedSlimeSpeedY;
        private int BlueJumpVel;
        private int BlueSlimeSpeedX;
        private int BlueSlimeSpeedY;
        /// <summary>
        /// Ball velocity in pixels per tick, kept as doubles so gravity and damping can build up
        /// fractions between ticks.
        /// </summary>
        private double YellowBallSpeedX;
        private double YellowBallSpeedY;
        /// <summary>
        /// Centre points are recomputed at the start of each collision check, so they hold no state
        /// between ticks.
        /// </summary>
        private double CentreYellowBallX;
        private double CentreYellowBallY;
        private double CentreRedSlimeX;
        private double CentreRedSlimeY;
        private double CentreBlueSlimeX;
        private double CentreBlueSlimeY;
        /// <summary>
        /// Scratch offset from the ball's centre to a slime's centre, shared by both collision
        /// methods and overwritten by each call.
        /// </summary>
        private double vDx;
        private double vDy;

        /// <summary>
        /// The container owns the Timer, so disposing it in Dispose also stops the ticks.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private int RedScore = 0;
        private int BlueScore = 0;
        /// <summary>
        /// At most one mode flag is true at a time. Each goal-count click hides all four buttons,
        /// and only Reset shows them again, after clearing every flag.
        /// </summary>
        private bool OneGoalPlay = false;
        private bool ThreeGoalsPlay = false;
        private bool FiveGoalsPlay = false;
        private bool TenGoalsPlay = false;
        /// <summary>
        /// Index 0 must be the left net and index 1 the right net, because CollisionWithNets
        /// decides which side scores from the index.
        /// </summary>
        private System.Windows.Forms.PictureBox[] nets = new System.Windows.Forms.PictureBox[2];

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls added earlier are drawn on top. The scores and menu sit above the winner
        /// banners, the title covers the play field, and PlayArea is at the back.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            Grass = new System.Windows.Forms.Label();
            Timer = new System.Windows.Forms.Timer(components);
            RedSlimeScore = new System.Windows.Forms.Label();
            BlueSlimeScore = new System.Windows.Forms.Label();
            RedSlime = new System.Windows.Forms.Label();
            BlueSlime = new System.Windows.Forms.Label();
            YellowBall = new System.Windows.Forms.Label();
            PlayArea = new System.Windows.Forms.Label();
            LeftNet = new System.Windows.Forms.PictureBox();
            RightNet = new System.Windows.Forms.PictureBox();
            Title = new System.Windows.Forms.PictureBox();
            OneGoal = new System.Windows.Forms.Label();
            TenGoals = new System.Windows.Forms.Label();
            FiveGoals = new System.Windows.Forms.Label();
            ThreeGoals = new System.Windows.Forms.Label();
            BlueLabel = new System.Windows.Forms.Label();
            RedLabel = new System.Windows.Forms.Label();
            Reset = new System.Windows.Forms.Label();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            instructionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            programmerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)LeftNet).BeginInit();
            ((System.ComponentModel.ISupportInitialize)RightNet).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Title).BeginInit();
            menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Grass
            // 
            Grass.BackColor = System.Drawing.Color.ForestGreen;
            Grass.Location = new System.Drawing.Point(-232, 323);
            Grass.Name = "Grass";
            Grass.Size = new System.Drawing.Size(1100, 76);
            Grass.TabIndex = 0;
            // 
            // Timer
            // 
            Timer.Enabled = true;
            Timer.Interval = 20;
            Timer.Tick += new System.EventHandler(Timer_Tick);
            // 
            // RedSlimeScore
            // 
            RedSlimeScore.Font = new System.Drawing.Font("Berlin Sans FB", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            RedSlimeScore.Location = new System.Drawing.Point(12, 36);
            RedSlimeScore.Name = "RedSlimeScore";
            RedSlimeScore.Size = new System.Drawing.Size(101, 17);
            RedSlimeScore.TabIndex = 4;
            RedSlimeScore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BlueSlimeScore
            // 
            BlueSlimeScore.Font = new System.Drawing.Font("Berlin Sans FB", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            BlueSlimeScore.Location = new System.Drawing.Point(570, 36);
            BlueSlimeScore.Name = "BlueSlimeScore";
            BlueSlimeScore.Size = new System.Drawing.Size(101, 17);
            BlueSlimeScore.TabIndex = 5;
            BlueSlimeScore.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // RedSlime
            // 
            RedSlime.Location = new System.Drawing.Point(46, 281);
            RedSlime.Name = "RedSlime";
            RedSlime.Size = new System.Drawing.Size(78, 42);
            RedSlime.TabIndex = 7;
            RedSlime.Visible = false;
            RedSlime.Paint += new System.Windows.Forms.PaintEventHandler(RedSlime_Paint);
            // 
            // BlueSlime
            // 
            BlueSlime.Location = new System.Drawing.Point(559, 281);
            BlueSlime.Name = "BlueSlime";
            BlueSlime.Size = new System.Drawing.Size(78, 42);
            BlueSlime.TabIndex = 8;
            BlueSlime.Visible = false;
            BlueSlime.Paint += new System.Windows.Forms.PaintEventHandler(BlueSlime_Paint);
            // 
            // YellowBall
            // 
            YellowBall.Location = new System.Drawing.Point(327, 90);
            YellowBall.Name = "YellowBall";
            YellowBall.Size = new System.Drawing.Size(27, 27);
            YellowBall.TabIndex = 9;
            YellowBall.Visible = false;
            YellowBall.Paint += new System.Windows.Forms.PaintEventHandler(YellowBall_Paint);
            // 
            // PlayArea
            // 
            PlayArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            PlayArea.Location = new System.Drawing.Point(0, 0);
            PlayArea.Name = "PlayArea";
            PlayArea.Size = new System.Drawing.Size(683, 323);
            PlayArea.TabIndex = 11;
            // 
            // LeftNet
            // 
            LeftNet.Image = bradeRel.Properties.Resources.Net_Done;
            LeftNet.Location = new System.Drawing.Point(0, 250);
            LeftNet.Name = "LeftNet";
            LeftNet.Size = new System.Drawing.Size(40, 73);
            LeftNet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            LeftNet.TabIndex = 2;
            LeftNet.TabStop = false;
            // 
            // RightNet
            // 
            RightNet.Image = bradeRel.Properties.Resources.Net_Done_2;
            RightNet.Location = new System.Drawing.Point(643, 250);
            RightNet.Name = "RightNet";
            RightNet.Size = new System.Drawing.Size(40, 73);
            RightNet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            RightNet.TabIndex = 3;
            RightNet.TabStop = false;
            // 
            // Title
            // 
            Title.Image = bradeRel.Properties.Resources.Untitled_1;
            Title.Location = new System.Drawing.Point(0, 0);
            Title.Name = "Title";
            Title.Size = new System.Drawing.Size(683, 414);
            Title.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            Title.TabIndex = 13;
            Title.TabStop = false;
            // 
            // OneGoal
            // 
            OneGoal.BackColor = System.Drawing.Color.Teal;
            OneGoal.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            OneGoal.Location = new System.Drawing.Point(44, 90);
            OneGoal.Name = "OneGoal";
            OneGoal.Size = new System.Drawing.Size(97, 59);
            OneGoal.TabIndex = 14;
            OneGoal.Text = "One Goal";
            OneGoal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            OneGoal.Click += new System.EventHandler(OneGoal_Click);
            // 
            // TenGoals
            // 
            TenGoals.BackColor = System.Drawing.Color.Teal;
            TenGoals.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            TenGoals.Location = new System.Drawing.Point(540, 90);
            TenGoals.Name = "TenGoals";
            TenGoals.Size = new System.Drawing.Size(97, 59);
            TenGoals.TabIndex = 15;
            TenGoals.Text = "Ten Goals";
            TenGoals.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            TenGoals.Click += new System.EventHandler(TenGoals_Click);
            // 
            // FiveGoals
            // 
            FiveGoals.BackColor = System.Drawing.Color.Teal;
            FiveGoals.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            FiveGoals.Location = new System.Drawing.Point(437, 90);
            FiveGoals.Name = "FiveGoals";
            FiveGoals.Size = new System.Drawing.Size(97, 59);
            FiveGoals.TabIndex = 15;
            FiveGoals.Text = "Five Goals";
            FiveGoals.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            FiveGoals.Click += new System.EventHandler(FiveGoals_Click);
            // 
            // ThreeGoals
            // 
            ThreeGoals.BackColor = System.Drawing.Color.Teal;
            ThreeGoals.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            ThreeGoals.Location = new System.Drawing.Point(147, 90);
            ThreeGoals.Name = "ThreeGoals";
            ThreeGoals.Size = new System.Drawing.Size(97, 59);
            ThreeGoals.TabIndex = 15;
            ThreeGoals.Text = "Three Goals";
            ThreeGoals.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            ThreeGoals.Click += new System.EventHandler(ThreeGoals_Click);
            // 
            // BlueLabel
            // 
            BlueLabel.BackColor = System.Drawing.Color.Blue;
            BlueLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 24f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            BlueLabel.Location = new System.Drawing.Point(-3, -9);
            BlueLabel.Name = "BlueLabel";
            BlueLabel.Size = new System.Drawing.Size(686, 409);
            BlueLabel.TabIndex = 18;
            BlueLabel.Text = "Blue Slime is the Winner!";
            BlueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            BlueLabel.Visible = false;
            // 
            // RedLabel
            // 
            RedLabel.BackColor = System.Drawing.Color.Red;
            RedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 24f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            RedLabel.Location = new System.Drawing.Point(-3, -10);
            RedLabel.Name = "RedLabel";
            RedLabel.Size = new System.Drawing.Size(686, 409);
            RedLabel.TabIndex = 19;
            RedLabel.Text = "Red Slime is the Winner!";
            RedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            RedLabel.Visible = false;
            // 
            // Reset
            // 
            Reset.BackColor = System.Drawing.Color.Teal;
            Reset.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
            Reset.Location = new System.Drawing.Point(290, 323);
            Reset.Name = "Reset";
            Reset.Size = new System.Drawing.Size(103, 59);
            Reset.TabIndex = 20;
            Reset.Text = "Reset";
            Reset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Reset.Visible = false;
            Reset.Click += new System.EventHandler(Reset_Click);
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                helpToolStripMenuItem,
                aboutToolStripMenuItem});
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(683, 24);
            menuStrip1.TabIndex = 21;
            menuStrip1.Text = "menuStrip1";
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                instructionsToolStripMenuItem});
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            helpToolStripMenuItem.Text = "Help";
            // 
            // instructionsToolStripMenuItem
            // 
            instructionsToolStripMenuItem.Name = "instructionsToolStripMenuItem";
            instructionsToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            instructionsToolStripMenuItem.Text = "Instructions";
            instructionsToolStripMenuItem.Click += new System.EventHandler(instructionsToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                programmerToolStripMenuItem});
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            aboutToolStripMenuItem.Text = "About";
            // 
            // programmerToolStripMenuItem
            // 
            programmerToolStripMenuItem.Name = "programmerToolStripMenuItem";
            programmerToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            programmerToolStripMenuItem.Text = "Programmer";
            programmerToolStripMenuItem.Click += new System.EventHandler(programmerToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(683, 398);
            this.Controls.Add(RedSlimeScore);
            this.Controls.Add(BlueSlimeScore);
            this.Controls.Add(menuStrip1);
            this.Controls.Add(Reset);
            this.Controls.Add(BlueLabel);
            this.Controls.Add(RedLabel);
            this.Controls.Add(ThreeGoals);
            this.Controls.Add(FiveGoals);
            this.Controls.Add(TenGoals);
            this.Controls.Add(OneGoal);
            this.Controls.Add(Title);
            this.Controls.Add(LeftNet);
            this.Controls.Add(RightNet);
            this.Controls.Add(BlueSlime);
            this.Controls.Add(RedSlime);
            this.Controls.Add(Grass);
            this.Controls.Add(YellowBall);
            this.Controls.Add(PlayArea);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MainMenuStrip = menuStrip1;
            this.Name = "Form1";
            this.Text = "Slime Soccer";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(Form1_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(Form1_KeyUp);
            ((System.ComponentModel.ISupportInitialize)LeftNet).EndInit();
            ((System.ComponentModel.ISupportInitialize)RightNet).EndInit();
            ((System.ComponentModel.ISupportInitialize)Title).EndInit();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Sets the starting score text, which the designer leaves blank, and fills the nets array
        /// that CollisionWithNets walks on every tick.
        /// </summary>
        public Form1() {
            InitializeComponent();
            RedSlimeScore.Text = "Red Slime : 0";
            BlueSlimeScore.Text = "0 : Blue Slime";
            nets[0] = LeftNet;
            nets[1] = RightNet;
        }

        /// <summary>
        /// Holding a key repeats KeyDown, so a held A or D keeps setting the speed. The arrow keys
        /// are checked separately from WAD, so one event can move only one slime.
        /// </summary>
        private void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == System.Windows.Forms.Keys.W) {
                // A jump starts only from the grass. Landing leaves the velocity at 0, but so does
                // the top of a jump, so the slime's bottom must also rest on the grass.
                if (RedJumpVel == 0 && RedSlime.Bottom == Grass.Top) {
                    // With gravity adding 1 before each move, a jump rises 9+8+...+1 = 45 pixels
                    // over about 9 ticks, then falls back.
                    RedJumpVel = -10;
                }
            } else if (e.KeyCode == System.Windows.Forms.Keys.A) {
                // The Red slime's horizontal speed stays at this value until a key is released or
                // a side wall sets it to zero.
                RedSlimeSpeedX = -5;
            } else if (e.KeyCode == System.Windows.Forms.Keys.D) {
                RedSlimeSpeedX = 5;
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Up) {
                if (BlueJumpVel == 0 && BlueSlime.Bottom == Grass.Top) {
                    BlueJumpVel = -10;
                }
            } else if (e.KeyCode == System.Windows.Forms.Keys.Left) {
                BlueSlimeSpeedX = -5;
            } else if (e.KeyCode == System.Windows.Forms.Keys.Right) {
                BlueSlimeSpeedX = 5;
            }
        }

        /// <summary>
        /// Releasing A, D, Left or Right sets that slime's horizontal speed to zero.
        /// </summary>
        private void Form1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == System.Windows.Forms.Keys.W) {
                RedSlimeSpeedY = 0;
            } else if (e.KeyCode == System.Windows.Forms.Keys.A) {
                RedSlimeSpeedX = 0;
            } else if (e.KeyCode == System.Windows.Forms.Keys.D) {
                RedSlimeSpeedX = 0;
            }

            if (e.KeyCode == System.Windows.Forms.Keys.Up) {
                BlueSlimeSpeedY = 0;
            } else if (e.KeyCode == System.Windows.Forms.Keys.Left) {
                BlueSlimeSpeedX = 0;
            } else if (e.KeyCode == System.Windows.Forms.Keys.Right) {
                BlueSlimeSpeedX = 0;
            }
        }

        /// <summary>
        /// The order matters. Blue's collision runs after Red's, so if both touch the ball in one
        /// tick, Blue's push wins. The win check comes last, so a goal scored in this tick ends the
        /// match in this same tick. The timer runs from start-up, so physics also run on the title
        /// screen behind the hidden ball.
        /// </summary>
        private void Timer_Tick(object sender, System.EventArgs e) {
            MoveYellowBall();
            RedSlimeBoundaries();
            RedSlimeVel();
            RedSlimeandYellowBallCollision();
            BlueSlimeBoundaries();
            BlueSlimeVel();
            BlueSlimeandYellowBallCollision();
            YellowBallBoundaries();
            CollisionWithNets();

            if (OneGoalPlay) {
                OneGoalMode();
            } else if (ThreeGoalsPlay) {
                ThreeGoalsMode();
            } else if (FiveGoalsPlay) {
                FiveGoalsMode();
            } else if (TenGoalsPlay) {
                TenGoalsMode();
            }
        }

        /// <summary>
        /// Position moves by the truncated speed, then gravity adds 1 and damping keeps 98%. A
        /// falling ball approaches v = 0.98(v + 1), which gives v = 49 pixels per tick. From rest
        /// the speed goes 0, 0.98, 1.94, so the ball moves 0 pixels on the first two ticks.
        /// </summary>
        private void MoveYellowBall() {
            YellowBall.Left += (int)YellowBallSpeedX;
            YellowBall.Top += (int)YellowBallSpeedY;
            YellowBallSpeedY++;
            YellowBallSpeedY *= 0.98;
        }

        /// <summary>
        /// The ellipse is twice the label's height, so only its top half fits inside the control
        /// and the slime shows as a dome.
        /// </summary>
        private void RedSlime_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            e.Graphics.FillEllipse(System.Drawing.Brushes.Red, 0, 0, RedSlime.Width, RedSlime.Height * 2);
        }

        /// <summary>
        /// Applies horizontal speed, then clamps against the window. Because of the else-if chain,
        /// only one edge is corrected per tick. Example: Left 610 + width 78 = 688 ≥ 683, so Left
        /// becomes 605 and the speed becomes 0.
        /// </summary>
        private void RedSlimeBoundaries() {
            RedSlime.Left = RedSlime.Left + RedSlimeSpeedX;
            RedSlime.Top = RedSlime.Top + RedSlimeSpeedY;

            if (RedSlime.Right >= ClientRectangle.Right) {
                RedSlime.Left = ClientRectangle.Right - RedSlime.Width;
                RedSlimeSpeedX = 0;
            } else if (RedSlime.Left <= ClientRectangle.Left) {
                RedSlime.Left = ClientRectangle.Left;
                RedSlimeSpeedX = 0;
            } else if (RedSlime.Top <= ClientRectangle.Top) {
                RedSlime.Top = ClientRectangle.Top;
                RedSlimeSpeedY = 0;
            } else if (RedSlime.Bottom - RedSlime.Height / 2 >= Grass.Top) {
                RedSlime.Top = Grass.Top - RedSlime.Height / 2;
                RedSlimeSpeedY = 0;
            }
        }

        /// <summary>
        /// Gravity for the slime. Rectangle.IntersectsWith does not count edges that only touch, so
        /// a slime resting with its bottom at 323 is not treated as hitting the grass. Each tick,
        /// velocity 1 pushes it 1 pixel into the grass, and it snaps back to Top 281 with velocity
        /// 0. That keeps the jump conditions in Form1_KeyDown true while it is grounded.
        /// </summary>
        private void RedSlimeVel() {
            RedJumpVel++;
            RedSlime.Top += RedJumpVel;
            if (RedSlime.Bounds.IntersectsWith(Grass.Bounds)) {
                RedSlime.Top = Grass.Top - RedSlime.Height;
                RedJumpVel = 0;
            }
        }

        /// <summary>
        /// Treats the slime as a circle centred on its bottom edge, where the full ellipse's centre
        /// lies. On contact, the ball's new velocity is half the centre offset. Example: slime
        /// centre (85, 323) and ball centre (100, 300) are about 27.5 apart, under 13 + 39 = 52.
        /// Speed X becomes 15 / 2 = 7, and speed Y becomes -23 / 2 = -11, because integer division
        /// truncates toward zero.
        /// </summary>
        private void RedSlimeandYellowBallCollision() {
            CentreYellowBallX = YellowBall.Left + YellowBall.Width / 2;
            CentreYellowBallY = YellowBall.Top + YellowBall.Height / 2;
            CentreRedSlimeX = RedSlime.Left + RedSlime.Width / 2;
            CentreRedSlimeY = RedSlime.Top + RedSlime.Height;
            vDx = CentreRedSlimeX - CentreYellowBallX;
            vDy = CentreRedSlimeY - CentreYellowBallY;
            double distance = System.Math.Sqrt(vDx * vDx + vDy * vDy);
            if (distance < YellowBall.Width / 2 + RedSlime.Width / 2) {
                // Any earlier velocity is replaced, not added to, so the push depends only on
                // where the ball touches.
                YellowBallSpeedX = System.Convert.ToInt32(CentreYellowBallX - CentreRedSlimeX) / 2;
                YellowBallSpeedY = System.Convert.ToInt32(CentreYellowBallY - CentreRedSlimeY) / 2;
            }
        }

        /// <summary>
        /// Same dome drawing as the Red slime, in blue.
        /// </summary>
        private void BlueSlime_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            e.Graphics.FillEllipse(System.Drawing.Brushes.Blue, 0, 0, BlueSlime.Width, BlueSlime.Height * 2);
        }

        /// <summary>
        /// Mirror of RedSlimeBoundaries for the Blue slime, with the same one-edge-per-tick clamp.
        /// </summary>
        private void BlueSlimeBoundaries() {
            BlueSlime.Left = BlueSlime.Left + BlueSlimeSpeedX;
            BlueSlime.Top = BlueSlime.Top + BlueSlimeSpeedY;

            if (BlueSlime.Right >= ClientRectangle.Right) {
                BlueSlime.Left = ClientRectangle.Right - BlueSlime.Width;
                BlueSlimeSpeedX = 0;
            } else if (BlueSlime.Left <= ClientRectangle.Left) {
                BlueSlime.Left = ClientRectangle.Left;
                BlueSlimeSpeedX = 0;
            } else if (BlueSlime.Top <= ClientRectangle.Top) {
                BlueSlime.Top = ClientRectangle.Top;
                BlueSlimeSpeedY = 0;
            } else if (BlueSlime.Bottom - BlueSlime.Height / 2 >= Grass.Top) {
                BlueSlime.Top = Grass.Top - BlueSlime.Height / 2;
                BlueSlimeSpeedY = 0;
            }
        }

        /// <summary>
        /// Mirror of RedSlimeVel. The same grass snap keeps the Blue slime's jump check in
        /// Form1_KeyDown working.
        /// </summary>
        private void BlueSlimeVel() {
            BlueJumpVel++;
            BlueSlime.Top += BlueJumpVel;
            if (BlueSlime.Bounds.IntersectsWith(Grass.Bounds)) {
                BlueSlime.Top = Grass.Top - BlueSlime.Height;
                BlueJumpVel = 0;
            }
        }

        /// <summary>
        /// Same circle test and push as the Red slime version. It runs second, so its velocity wins
        /// when both slimes touch the ball.
        /// </summary>
        private void BlueSlimeandYellowBallCollision() {
            CentreYellowBallX = YellowBall.Left + YellowBall.Width / 2;
            CentreYellowBallY = YellowBall.Top + YellowBall.Height / 2;
            CentreBlueSlimeX = BlueSlime.Left + BlueSlime.Width / 2;
            CentreBlueSlimeY = BlueSlime.Top + BlueSlime.Height;
            vDx = CentreBlueSlimeX - CentreYellowBallX;
            vDy = CentreBlueSlimeY - CentreYellowBallY;
            double distance = System.Math.Sqrt(vDx * vDx + vDy * vDy);
            if (distance < YellowBall.Width / 2 + BlueSlime.Width / 2) {
                YellowBallSpeedX = System.Convert.ToInt32(CentreYellowBallX - CentreBlueSlimeX) / 2;
                YellowBallSpeedY = System.Convert.ToInt32(CentreYellowBallY - CentreBlueSlimeY) / 2;
            }
        }

        /// <summary>
        /// Draws inside a 1-pixel margin of the 27-pixel label so the black outline is not clipped.
        /// </summary>
        private void YellowBall_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            e.Graphics.FillEllipse(System.Drawing.Brushes.Yellow, 1, 1, 25, 25);
            e.Graphics.DrawEllipse(System.Drawing.Pens.Black, 1, 1, 25, 25);
        }

        /// <summary>
        /// Side walls flip the horizontal speed without moving the ball back. The ceiling and the
        /// floor also reposition the ball. PlayArea's bottom equals the grass top (323), so a
        /// landing ball is placed at Top 296 and sent back up.
        /// </summary>
        private void YellowBallBoundaries() {
            if (YellowBall.Right >= PlayArea.Right) {
                YellowBallSpeedX *= -1;
            } else if (YellowBall.Left <= PlayArea.Left) {
                YellowBallSpeedX *= -1;
            } else if (YellowBall.Top < PlayArea.Top) {
                YellowBall.Top = PlayArea.Top;
                YellowBallSpeedY *= -1;
            } else if (YellowBall.Bottom >= PlayArea.Bottom) {
                YellowBallSpeedY *= -1;
                YellowBall.Top = Grass.Top - YellowBall.Height;
            }
        }

        /// <summary>
        /// Picks the side the ball entered through as the smallest of four overlap depths. Example:
        /// ball at Left 630, Top 280 against the right net at (643, 250, 40×73) gives top 43,
        /// bottom 57, left 14 and right 53. Left is smallest, so the ball came in through the right
        /// net's open face and Red scores. Ties go to the first test, and a bottom hit bounces the
        /// ball off the net's top.
        /// </summary>
        private void CollisionWithNets() {
            for (int i = 0; i < nets.Length; i++) {
                if (YellowBall.Bounds.IntersectsWith(nets[i].Bounds)) {
                    int topOverlap = nets[i].Top + nets[i].Height - YellowBall.Top;
                    int bottomOverlap = YellowBall.Top + YellowBall.Height - nets[i].Top;
                    int leftOverlap = YellowBall.Left + YellowBall.Width - nets[i].Left;
                    int rightOverlap = nets[i].Left + nets[i].Width - YellowBall.Left;

                    if (bottomOverlap <= topOverlap && bottomOverlap <= leftOverlap && bottomOverlap <= rightOverlap) {
                        YellowBallSpeedY *= -1;
                    } else if (leftOverlap <= topOverlap && leftOverlap <= bottomOverlap && leftOverlap <= rightOverlap) {
                        // Only the right net scores on a left-side entry, and only the left net on
                        // a right-side entry. A ball touching the outer face of a net does
                        // nothing.
                        if (i == 1) {
                            // A goal counts only in a match that is not yet won. On the title screen
                            // or behind a winner banner the scores stay as they are.
                            if (!Title.Visible && !Reset.Visible) {
                                RedScore++;
                                RedSlimeScore.Text = "Red Slime : " + RedScore;
                            }
                            // These coordinates match the designer's starting positions, so every
                            // goal restarts play from the same layout with a still ball.
                            YellowBall.Left = 327;
                            YellowBall.Top = 90;
                            RedSlime.Left = 46;
                            RedSlime.Top = 281;
                            BlueSlime.Left = 559;
                            BlueSlime.Top = 281;
                            YellowBallSpeedX = 0;
                            YellowBallSpeedY = 0;
                        }
                    } else if (rightOverlap <= topOverlap && rightOverlap <= bottomOverlap && rightOverlap <= leftOverlap) {
                        // Blue scores when the ball enters the left net through its open right
                        // face.
                        if (i == 0) {
                            if (!Title.Visible && !Reset.Visible) {
                                BlueScore++;
                                BlueSlimeScore.Text = BlueScore + " : Blue Slime";
                            }
                            YellowBall.Left = 327;
                            YellowBall.Top = 90;
                            RedSlime.Left = 46;
                            RedSlime.Top = 281;
                            BlueSlime.Left = 559;
                            BlueSlime.Top = 281;
                            YellowBallSpeedX = 0;
                            YellowBallSpeedY = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the title and all goal-count buttons so no second mode can be picked, shows the
        /// players, and arms the one-goal win check for the next tick.
        /// </summary>
        private void OneGoal_Click(object sender, System.EventArgs e) {
            RedSlime.Visible = true;
            BlueSlime.Visible = true;
            YellowBall.Visible = true;
            Title.Visible = false;
            OneGoal.Visible = false;
            ThreeGoals.Visible = false;
            FiveGoals.Visible = false;
            TenGoals.Visible = false;
            OneGoalPlay = true;
        }

        /// <summary>
        /// Checked on every tick while this mode is active. Blue is tested first, so if both sides
        /// reached the target at once, Blue's banner is shown.
        /// </summary>
        private void OneGoalMode() {
            if (BlueScore == 1) {
                // Showing Reset also stops further scoring, because CollisionWithNets skips the
                // score increment while Reset is visible.
                Reset.Visible = true;
                BlueLabel.Visible = true;
            } else if (RedScore == 1) {
                Reset.Visible = true;
                RedLabel.Visible = true;
            }
        }

        /// <summary>
        /// Same setup as OneGoal_Click, but with a target of three goals.
        /// </summary>
        private void ThreeGoals_Click(object sender, System.EventArgs e) {
            RedSlime.Visible = true;
            BlueSlime.Visible = true;
            YellowBall.Visible = true;
            Title.Visible = false;
            OneGoal.Visible = false;
            ThreeGoals.Visible = false;
            FiveGoals.Visible = false;
            TenGoals.Visible = false;
            ThreeGoalsPlay = true;
        }

        /// <summary>
        /// Uses the same Blue-first test as OneGoalMode, with a target of 3.
        /// </summary>
        private void ThreeGoalsMode() {
            if (BlueScore == 3) {
                Reset.Visible = true;
                BlueLabel.Visible = true;
            } else if (RedScore == 3) {
                Reset.Visible = true;
                RedLabel.Visible = true;
            }
        }

        /// <summary>
        /// Same setup as OneGoal_Click, but with a target of five goals.
        /// </summary>
        private void FiveGoals_Click(object sender, System.EventArgs e) {
            RedSlime.Visible = true;
            BlueSlime.Visible = true;
            YellowBall.Visible = true;
            Title.Visible = false;
            OneGoal.Visible = false;
            ThreeGoals.Visible = false;
            FiveGoals.Visible = false;
            TenGoals.Visible = false;
            FiveGoalsPlay = true;
        }

        /// <summary>
        /// Uses the same Blue-first test as OneGoalMode, with a target of 5.
        /// </summary>
        private void FiveGoalsMode() {
            if (BlueScore == 5) {
                Reset.Visible = true;
                BlueLabel.Visible = true;
            } else if (RedScore == 5) {
                Reset.Visible = true;
                RedLabel.Visible = true;
            }
        }

        /// <summary>
        /// Same setup as OneGoal_Click, but with a target of ten goals.
        /// </summary>
        private void TenGoals_Click(object sender, System.EventArgs e) {
            RedSlime.Visible = true;
            BlueSlime.Visible = true;
            YellowBall.Visible = true;
            Title.Visible = false;
            OneGoal.Visible = false;
            ThreeGoals.Visible = false;
            FiveGoals.Visible = false;
            TenGoals.Visible = false;
            TenGoalsPlay = true;
        }

        /// <summary>
        /// Uses the same Blue-first test as OneGoalMode, with a target of 10.
        /// </summary>
        private void TenGoalsMode() {
            if (BlueScore == 10) {
                Reset.Visible = true;
                BlueLabel.Visible = true;
            } else if (RedScore == 10) {
                Reset.Visible = true;
                RedLabel.Visible = true;
            }
        }

        /// <summary>
        /// Returns to the title screen by reversing every visibility change made by the mode
        /// buttons and the win check. It clears scores, score text and all mode flags so the next
        /// match starts from 0. Slime and ball positions are left as they are.
        /// </summary>
        private void Reset_Click(object sender, System.EventArgs e) {
            RedSlime.Visible = false;
            BlueSlime.Visible = false;
            YellowBall.Visible = false;
            Title.Visible = true;
            OneGoal.Visible = true;
            ThreeGoals.Visible = true;
            FiveGoals.Visible = true;
            TenGoals.Visible = true;
            BlueLabel.Visible = false;
            RedLabel.Visible = false;
            Reset.Visible = false;
            BlueScore = 0;
            RedScore = 0;
            RedSlimeScore.Text = "Red Slime : 0";
            BlueSlimeScore.Text = "0 : Blue Slime";
            OneGoalPlay = false;
            ThreeGoalsPlay = false;
            FiveGoalsPlay = false;
            TenGoalsPlay = false;
        }

        /// <summary>
        /// Shows the control keys in a modal box. The game timer keeps ticking while the box is
        /// open.
        /// </summary>
        private void instructionsToolStripMenuItem_Click(object sender, System.EventArgs e) {
            System.Windows.Forms.MessageBox.Show("RedSlime Controls: WAD.     BlueSlime Controls: Arrow Keys.                     To win the game you must score on the opposing net.                               To lose the game is to get scored on your net.", "Instructions", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Shows the credits text in a modal message box.
        /// </summary>
        private void programmerToolStripMenuItem_Click(object sender, System.EventArgs e) {
            System.Windows.Forms.MessageBox.Show("This program was made by Sam Sample", "About", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
    }
}
