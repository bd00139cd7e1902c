/*
 * Runs a controller-driven memory game with three modes: Concentration, a board of card pairs;
 * Follow Me, a sequence of four coloured buttons to repeat; and Number Scene, fifteen numbers
 * shown around the screen and then asked about through the on-screen keyboard. Each frame Update
 * reads the controlling pad, advances a set of millisecond timers, acts on presses for the current
 * Screen value, and finally stores this frame's pad state for edge detection on the next frame.
 * Draw renders whatever Screen and MenuScreen select. Most transitions set Screen and MenuScreen
 * together, and timers chain by switching the next timer's flag on. Trial-mode latches cut each
 * mode short and send the player to a trial-ended screen.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace MiviLin {
    public class Game1 : Microsoft.Xna.Framework.Game {
        private GraphicsDeviceManager graphics;
        private SpriteBatch spriteBatch;
        /// <summary>
        /// Selects both the view Draw renders and the input Update handles. It starts at 100, the
        /// splash animation, and timer2 moves it to 0, the title. The other values used are 1 main
        /// menu, 2 sub-menus and pause menus, 3 player count, 5 Concentration board, 6 board
        /// cleared, 7 help, 8 credits, 9 options, 10 board pause, 11 Follow Me, 12 Follow Me
        /// result, 13 Number Scene, 14 Number Scene result, 15 sign-in prompt, 16 quit confirmation
        /// and 17 trial ended.
        /// </summary>
        int Screen = 100;
        /// <summary>
        /// Set on the title screen to the first of pads One to Four found holding Start. Until then
        /// it holds the enum default, PlayerIndex.One. The menu, board, Follow Me and purchase
        /// handlers read this pad.
        /// </summary>
        PlayerIndex cp;
        /// <summary>
        /// State of pad cp, read part way through Update after the title-screen pad scan. The menu,
        /// pause and board handlers below that scan test it.
        /// </summary>
        GamePadState GPS;
        Boolean FirstTime = true;
        /// <summary>
        /// Last frame's state for the Follow Me colour buttons. A colour is judged only on the
        /// frame its button is released after being held on the previous frame.
        /// </summary>
        GamePadState PGPS;
        /// <summary>
        /// Previous-frame state tested by the Start and A handlers. Each handler that acts re-reads
        /// the pad into it straight away. A handler further down Update, which may now see a new
        /// Screen value, then finds the button already pressed and does not act on the same press.
        /// </summary>
        GamePadState PGPS1 = GamePad.GetState(PlayerIndex.One);
        GamePadState PGPS2 = GamePad.GetState(PlayerIndex.Two);
        /// <summary>
        /// Shared by Pick, which adds 150, and CardFront, which adds 75. Several calls within the
        /// same clock second therefore still seed their Random objects differently.
        /// </summary>
        int Seed = 15;
        Boolean SoundsPlaying = false;
        /// <summary>
        /// True while a mismatched pair is face up. The board handler ignores A until the dt check
        /// turns both cards back and clears this.
        /// </summary>
        Boolean Waiting = false;
        /// <summary>
        /// Counts matched pairs on the current board. Match compares it with PairsInDeck and resets
        /// it to 0 when the board is cleared.
        /// </summary>
        int PairsFound = 0;
        int PairsInDeck = 0;
        /// <summary>
        /// Index into Menu for the list Thumbs navigates and Draw shows. 0 is the full-game main
        /// menu and 18 the trial main menu with Purchase. Update switches 18 back to 0 once trial
        /// mode is over.
        /// </summary>
        int MenuScreen = 0;
        int Player = 1;
        /// <summary>
        /// Source of the Number Scene values, question indexes and feedback offsets, through its
        /// Pick overloads.
        /// </summary>
        Randompicker ram;
        /// <summary>
        /// Alternates between 1 and 2 inside Muti.
        /// </summary>
        int Turns = 1;
        int[] PC;
        Texture2D backgroundTexture;
        Rectangle viewportRect;
        Rectangle Card;
        Rectangle menuRect;
        Rectangle aboutRect;
        Rectangle Ads;
        Rectangle Ads2;
        Texture2D ads;
        Texture2D ads2;
        Rectangle[] Tit;
        Texture2D[] Titty;
        /// <summary>
        /// Per-card tint for the board, sized for the largest deck of 30. Update resets the entries
        /// for the current deck to White every frame and sets Tomato on the card under the cursor.
        /// FC reads Tomato to find which card A flips.
        /// </summary>
        Color[] Shade;
        Color[] CShade;
        /// <summary>
        /// 50 by 50 cursor rectangle, rebuilt from Xx and Yy on every Update. It is drawn as the
        /// hand and also tested for intersection against each card's box.
        /// </summary>
        Rectangle Hands;
        Texture2D Hand;
        /// <summary>
        /// Top-left of the board cursor. Thumbs moves it and clamps it to the safe-area values that
        /// LoadContent computes.
        /// </summary>
        int Xx;
        int Yy;
        int Levels;
        /// <summary>
        /// Cards for the current board: 12, 20 or 30 entries, rebuilt by Sone, Stwo or Sthree
        /// whenever a difficulty is chosen.
        /// </summary>
        Cards[] Deck;
        /// <summary>
        /// Cards turned in the current attempt. Reaching 2 makes the board handler call Match, and
        /// the block after it sets the count back to 0 in the same frame.
        /// </summary>
        int CardsFlipped;
        /// <summary>
        /// Slots 1 and 2 hold the Deck indexes of the first and second card of the current attempt.
        /// Match and the flip-back step read them.
        /// </summary>
        int[] thecard;
        /// <summary>
        /// Holds 35 effects. Besides the match and miss groups, slot 30 plays when a board is
        /// cleared and slots 31 to 34 are the four Follow Me button tones.
        /// </summary>
        SoundEffect[] Sound;
        /// <summary>
        /// One instance per effect. Draw starts and stops the Follow Me tones each frame, depending
        /// on whether their button is lit.
        /// </summary>
        SoundEffectInstance[] SoundI;
        /// <summary>
        /// Set by Match on a mismatch. While it is true, Update waits for the clock second t1
        /// before turning the pair face down.
        /// </summary>
        Boolean dt;
        DateTime Dates2;
        /// <summary>
        /// Clock second, 0 to 59, at which a mismatched pair is turned back.
        /// </summary>
        int t1;
        /// <summary>
        /// Current clock second, compared with t1 each frame while dt is set.
        /// </summary>
        int t2;
        /// <summary>
        /// Twenty slots, of which Initialize fills 0 to 18. Every screen that shows a list draws
        /// Menu[MenuScreen].
        /// </summary>
        TorlaVio_BasicMenu1[] Menu;
        /// <summary>
        /// gameTime saved by Draw on the title and menu screens, then passed to
        /// Menu[MenuScreen].update by Thumbs. LoadContent sets it to a fresh GameTime so it is not
        /// null before the first Draw.
        /// </summary>
        GameTime GT;
        /// <summary>
        /// Set by every A press on Screen 2 and cleared by the first menu block that acts. A block
        /// that switches MenuScreen to a menu tested further down then cannot also trigger that
        /// menu on the same press.
        /// </summary>
        Boolean MenuTemp;
        String winname;
        GamerPresence GPP;
        SpriteFont SB;
        SpriteFont LB;
        SignedInGamer gamer;
        /// <summary>
        /// Trial latches per mode: 0 Concentration, 1 Follow Me, 2 Number Scene. Each starts true.
        /// Once a mode reaches its trial limit its entry goes false, and in trial mode that mode
        /// then stops at the trial-ended screen.
        /// </summary>
        bool[] trialX;
        /// <summary>
        /// trialc[0] counts completed two-card attempts on the board while in trial mode.
        /// </summary>
        int[] trialc;
        /// <summary>
        /// Title animation frames indexed by puff, which timer5 keeps between 0 and 14. Logo[0] is
        /// also the backdrop behind the menu screens.
        /// </summary>
        Texture2D[] Logo;
        /// <summary>
        /// Three help pages. helpc cycles through them every 3000 ms by way of timer20.
        /// </summary>
        Texture2D[] xbox;
        Texture2D ns;
        /// <summary>
        /// Fifteen Number Scene values in groups of three: 0 to 2 top row, 3 to 5 right, 6 to 8
        /// bottom, 9 to 11 left, 12 to 14 centre. Draw places them in those positions, and answer
        /// derives all fifty answers from them.
        /// </summary>
        int[] numlist;
        /// <summary>
        /// Question k is marked against nanswer[k].
        /// </summary>
        String[] nquestion;
        /// <summary>
        /// Expected replies as decimal strings, refilled by answer for each round.
        /// </summary>
        String[] nanswer;
        /// <summary>
        /// Text typed on the on-screen keyboard. Update compares it with nanswer[ncq] as an exact
        /// string, so " 7" or "07" does not equal "7".
        /// </summary>
        String ninput;
        /// <summary>
        /// Question indexes asked in the current round, one per ncount slot. ask rejects a pick
        /// that is already stored in slots 0 to ncount.
        /// </summary>
        int[] nguess;
        /// <summary>
        /// Round index, 0 to 2. When it reaches 3 the Number Scene game ends.
        /// </summary>
        int nrounds;
        /// <summary>
        /// Best Number Scene score per difficulty, stored at Levels - 1.
        /// </summary>
        double[] nhs;
        /// <summary>
        /// Seconds shown on the Number Scene clock. ssetup sets it and timer17 counts it down.
        /// </summary>
        int ntimer;
        /// <summary>
        /// Indexes 0 to 4 are shown before the next question after a wrong answer, and 5 to 9 after
        /// a right one.
        /// </summary>
        String[] nfeedback;
        /// <summary>
        /// Random feedback offset picked after each answer and reused when timer15 re-asks.
        /// </summary>
        int ntemp;
        /// <summary>
        /// Pending keyboard prompt. Null means no prompt is open. ask only opens a prompt while it
        /// is null, and checkask finishes the prompt and resets it to null.
        /// </summary>
        IAsyncResult kbresults;
        /// <summary>
        /// Follow Me button boxes. Index 0 is yellow on Y, 1 red on B, 2 green on A and 3 blue on
        /// X. The same numbering is used by butPic, butVis, colors and tones 31 to 34.
        /// </summary>
        Rectangle[] butBox;
        Texture2D[] butPic;
        /// <summary>
        /// Which buttons are lit. Playback sets and clears them through timers 7 and 8, and held
        /// pad buttons also light them.
        /// </summary>
        bool[] butVis;
        SpriteFont SFont;
        SpriteFont SFont2;
        SpriteFont Splash;
        SpriteFont Large;
        Rectangle[] mapBox;
        Texture2D[] mapPic;
        /// <summary>
        /// Initialize sets this to a bare point for the button layout. LoadContent then replaces it
        /// with the centred safe-area rectangle that the cursor bounds and most drawing use.
        /// </summary>
        Rectangle safezone;
        int tempW;
        int tempH;
        int tempW2;
        int tempH2;
        Texture2D bg;
        Rectangle rec;
        /// <summary>
        /// Splash animation frames. recc cycles through 0 to 3.
        /// </summary>
        Texture2D[] Rec;
        GamerServicesComponent GSC;
        int t1a;
        String mn1;
        /// <summary>
        /// Follow Me sequence, each entry 0 to 3 from Pick(4). The sequence in play is colors[0]
        /// through colors[Patsize], and the 100 entries allow Patsize up to 99.
        /// </summary>
        int[] colors;
        /// <summary>
        /// Best Follow Me score, indexed by Levels.
        /// </summary>
        double[] hs;
        /// <summary>
        /// Set by Draw on a frame where it had to deal the board. The board handler in Update skips
        /// A presses while it is true.
        /// </summary>
        bool issetting = false;
        /// <summary>
        /// Cursor speed factor from the options menu: 1 Slow, 2 Medium, 3 Fast. It multiplies both
        /// step sizes in Thumbs.
        /// </summary>
        int Mspeed = 1;
        /// <summary>
        /// Toggled by timers 3 and 4. The title draws PRESS START only while it is true.
        /// </summary>
        bool blinky = true;
        bool fmm = false;
        /// <summary>
        /// Credits page, 0 to 2. A on Screen 8 advances it and wraps it to 0.
        /// </summary>
        int swap = 0;
        int helpc = 0;
        bool centerb = false;
        /// <summary>
        /// Which centre value Number Scene shows: 12 red, 13 blue or 14 green. timer13 steps it.
        /// </summary>
        int centern = 12;
        /// <summary>
        /// Index of the question currently asked, into both nquestion and nanswer.
        /// </summary>
        int ncq = 0;
        /// <summary>
        /// Set by checkask when a keyboard reply has arrived. Update marks that reply on the same
        /// frame and clears the flag.
        /// </summary>
        bool nwasans = false;
        /// <summary>
        /// Number Scene score: each right answer adds 50 times Levels.
        /// </summary>
        int nscore = 0;
        /// <summary>
        /// Questions answered in this round. After five the round ends.
        /// </summary>
        int ncount = 0;
        /// <summary>
        /// False while the numbers are on show. timer14 sets it when questions start, and Draw then
        /// hides the numbers.
        /// </summary>
        bool nproc = false;
        bool nishs = false;
        /// <summary>
        /// Blink phase of the Number Scene clock, toggled by timer18 once five seconds remain.
        /// </summary>
        bool nvis = true;
        /// <summary>
        /// Counts timer15 polls since the last question was asked. ask and checkask reset it.
        /// </summary>
        int ndelay = 0;
        /// <summary>
        /// Saved states of timers 14, 17 and 15 while Number Scene is paused. The resume paths copy
        /// them back.
        /// </summary>
        bool resume14 = true;
        bool resume17 = true;
        bool resume15 = true;
        /// <summary>
        /// Each timer is a flag, an accumulated millisecond count and an interval. While the flag
        /// is on, Update adds the frame's elapsed milliseconds and acts once the count passes the
        /// interval. This one steps the splash frame recc every 160 ms.
        /// </summary>
        bool timeron1 = true;
        float timer1 = 0f;
        float interval1 = 160f;
        /// <summary>
        /// The splash screen lasts 6000 ms before the title appears.
        /// </summary>
        bool timeron2 = true;
        float timer2 = 0f;
        float interval2 = 6000f;
        /// <summary>
        /// Timers 3 and 4 hand over to each other, so PRESS START shows for 365 ms and hides for
        /// 300 ms.
        /// </summary>
        bool timeron3 = false;
        float timer3 = 0f;
        float interval3 = 365f;
        bool timeron4 = false;
        float timer4 = 0f;
        float interval4 = 300f;
        /// <summary>
        /// Title logo animation. Draw turns it on when Screen is 0.
        /// </summary>
        bool timeron5 = false;
        float timer5 = 0f;
        float interval5 = 550f;
        /// <summary>
        /// Current title frame. timer5 keeps it between 0 and 14.
        /// </summary>
        int puff = 0;
        /// <summary>
        /// Number Scene countdown: three 1000 ms ticks before the numbers appear.
        /// </summary>
        bool timeron12 = false;
        float timer12 = 0f;
        float interval12 = 1000f;
        /// <summary>
        /// True while Number Scene shows the t1b text (round number or countdown) instead of the
        /// board.
        /// </summary>
        bool t1c2 = true;
        /// <summary>
        /// Cycles the colour of the centre value every 925 ms.
        /// </summary>
        bool timeron13 = false;
        float timer13 = 0f;
        float interval13 = 925f;
        /// <summary>
        /// Display phase of a Number Scene round. ssetup replaces the interval with a value that
        /// depends on difficulty and round.
        /// </summary>
        bool timeron14 = false;
        float timer14 = 0f;
        float interval14 = 5000f;
        /// <summary>
        /// Polls for a keyboard reply every 2000 ms during the question phase.
        /// </summary>
        bool timeron15 = false;
        float timer15 = 0f;
        float interval15 = 2000f;
        /// <summary>
        /// Turns the help pages every 3000 ms. It is on from start-up.
        /// </summary>
        bool timeron20 = true;
        float timer20 = 0f;
        float interval20 = 3000f;
        /// <summary>
        /// Holds Inprog true for 250 ms after Follow Me resumes from its pause menu.
        /// </summary>
        bool timeron21 = false;
        float timer21 = 0f;
        float interval21 = 250f;
        /// <summary>
        /// Current splash frame, 0 to 3.
        /// </summary>
        int recc = 0;
        /// <summary>
        /// Follow Me countdown: three 1000 ms ticks driven through t1a.
        /// </summary>
        bool timeron6 = false;
        float timer6 = 0f;
        float interval6 = 1000f;
        /// <summary>
        /// Text shown over the game: the countdown words, or "Round n" in Number Scene.
        /// </summary>
        String t1b = " ";
        /// <summary>
        /// Shows t1b on the Follow Me screen during its countdown.
        /// </summary>
        bool t1c = false;
        /// <summary>
        /// Set when the Follow Me countdown ends. While it stays set Update keeps the playback
        /// timer running, and timer8 clears it once the sequence has been shown.
        /// </summary>
        bool t1d = false;
        /// <summary>
        /// Gap before the next colour lights. Menu 9 sets it per difficulty, and it shrinks as play
        /// goes on.
        /// </summary>
        bool timeron7 = false;
        float timer7 = 0f;
        float interval7 = 800f;
        /// <summary>
        /// Position in the sequence. During playback it is the colour being shown; during input it
        /// is the colour the player must press next.
        /// </summary>
        int Curpic = 0;
        /// <summary>
        /// Counts lit steps. Every fifth one shortens intervals 7 and 8 by 3 ms.
        /// </summary>
        int tt = 0;
        /// <summary>
        /// How long a colour stays lit during playback.
        /// </summary>
        bool timeron8 = false;
        float timer8 = 0f;
        float interval8 = 900f;
        /// <summary>
        /// Follow Me result screen duration before the follow-up menu.
        /// </summary>
        bool timeron9 = false;
        float timer9 = 0f;
        float interval9 = 5000f;
        /// <summary>
        /// Number Scene result screen duration before its follow-up menu.
        /// </summary>
        bool timeron16 = false;
        float timer16 = 0f;
        float interval16 = 5000f;
        /// <summary>
        /// One-second ticks of the Number Scene clock ntimer.
        /// </summary>
        bool timeron17 = false;
        float timer17 = 0f;
        float interval17 = 1000f;
        /// <summary>
        /// 250 ms blink of the clock in the last seconds.
        /// </summary>
        bool timeron18 = false;
        float timer18 = 0f;
        float interval18 = 250f;
        bool timeron10 = false;
        float timer10 = 0f;
        float interval10 = 400f;
        bool timeron11 = false;
        float timer11 = 0f;
        float interval11 = 400f;
        bool bp = false;
        bool startcounter = false;
        int mn = 1;
        /// <summary>
        /// True while a Follow Me run accepts colour presses. Menu 9 sets it and Endgame clears it.
        /// </summary>
        bool gip = false;
        /// <summary>
        /// Index of the last colour in the current sequence, so 2 means three colours. It grows by
        /// one after each full correct repeat.
        /// </summary>
        int Patsize = 2;
        bool Patshow = false;
        /// <summary>
        /// While true, Update skips the whole pause and colour-button block. Playback, the end of a
        /// Follow Me run and the short hold after a resume set it.
        /// </summary>
        bool Inprog = false;
        /// <summary>
        /// Follow Me score: 50 times Levels for every right press.
        /// </summary>
        int score = 0;
        /// <summary>
        /// Separate seed used only by Picks.
        /// </summary>
        int seed = 1;
        /// <summary>
        /// Set by Endgame when the Follow Me score beats the stored best, so Screen 12 adds the
        /// congratulation line.
        /// </summary>
        bool ishs = false;
        /// <summary>
        /// Re-arm flags for menu navigation. A full stick push moves the selection once, and
        /// another move needs the stick to come back near centre first.
        /// </summary>
        bool menuUp = false;
        bool menuDown = false;
        /// <summary>
        /// Only creates the graphics manager and sets the content root. Everything else is set up
        /// in Initialize and LoadContent.
        /// </summary>
        public Game1() {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

        }
        /// <summary>
        /// Registers gamer services, requests a 1024 by 768 back buffer, and builds the fixed data:
        /// feedback and question text, score arrays, and every menu definition. In XNA,
        /// base.Initialize at the end calls LoadContent, so everything set here, including the
        /// temporary safezone point, is in place when LoadContent runs.
        /// </summary>
        protected override void Initialize() {
            GSC = new GamerServicesComponent(this);
            // The Guide, trial-mode and signed-in gamer queries used throughout the game need the
            // gamer services component to be running.
            base.Components.Add(GSC);
            graphics.PreferredBackBufferWidth = 1024;
            graphics.PreferredBackBufferHeight = 768;
            graphics.ApplyChanges();

            SB = Content.Load<SpriteFont>("StandBy");
            LB = Content.Load<SpriteFont>("Largeandbold");

            PC = new int[2];

            Menu = new TorlaVio_BasicMenu1[20];


            ram = new Randompicker();

            //Questions nfeedback
            nfeedback = new String[12];
            // Update picks a random index from the first five after a wrong answer, and adds 5 to
            // land in the second five after a right one. ask(int) puts the chosen string in front
            // of the next question.
            nfeedback[0] = "Incorrect";
            nfeedback[1] = "Wrong";
            nfeedback[2] = "Sorry";
            nfeedback[3] = "Maybe next time";
            nfeedback[4] = "Don't give up";

            nfeedback[5] = "Correct";
            nfeedback[6] = "Right";
            nfeedback[7] = "Good Job";
            nfeedback[8] = "Excellent";
            nfeedback[9] = "Keep it up";

            nfeedback[10] = "Last question was answered incorrectly... Good luck this round";
            nfeedback[11] = "Last question was answered correctly... Good luck this round";


            //numlist questions
            nquestion = new String[50];

            // Questions come in five blocks of eight, one block per group of three values. Each
            // block asks for first, second, third, lowest, highest, highest minus lowest, highest
            // plus lowest, and the sum. Questions 40 to 49 cover the centre colours and all
            // fifteen values, using the same numbering answer writes into nanswer.
            nquestion[0] = "What was the first number in the top row?";
            nquestion[1] = "What was the second number in the top row?";
            nquestion[2] = "What was the third number in the top row?";
            nquestion[3] = "What was the lowest number in the top row?";
            nquestion[4] = "What was the highest number in the top row?";
            nquestion[5] = "How much did the highest number from the top minus the lowest number from the top row equal?";
            nquestion[6] = "How much did the highest number from the top plus the lowest number from the top row equal?";
            nquestion[7] = "How much did all the numbers from the top equal?";
            nquestion[8] = "What was the first number in the row to the right?";
            nquestion[9] = "What was the second number in the row to the right?";
            nquestion[10] = "What was the third number in the row to the right?";
            nquestion[11] = "What was the lowest number in the row to the right?";
            nquestion[12] = "What was the highest number in the row to the right?";
            nquestion[13] = "How much did the highest number in the row to the right minus the lowest number in the row to the right equal?";
            nquestion[14] = "How much did the highest number in the row to the right plus the lowest number in the row to the right equal?";
            nquestion[15] = "How much did all the numbers in the row to the right equal?";
            nquestion[16] = "What was the first number in the bottom row?";
            nquestion[17] = "What was the second number in the bottom row?";
            nquestion[18] = "What was the third number in the bottom row?";
            nquestion[19] = "What was the lowest number in the bottom row?";
            nquestion[20] = "What was the highest number in the bottom row?";
            nquestion[21] = "How much did the highest number in the bottom row minus the lowest number in the bottom row equal?";
            nquestion[22] = "How much did the highest number in the bottom row plus the lowest number in the bottom row equal?";
            nquestion[23] = "How much did all the numbers in the bottom row?";
            nquestion[24] = "What was the first number in the row to the left?";
            nquestion[25] = "What was the second number in the row to the left?";
            nquestion[26] = "What was the third number in the row to the left?";
            nquestion[27] = "What was the lowest number in the row to the left?";
            nquestion[28] = "What was the highest number in the row to the left?";
            nquestion[29] = "How much did the highest number in the row to the left minus the lowest number in the row to the left equal?";
            nquestion[30] = "How much did the highest number in the row to the left plus the lowest number in the row to the left equal?";
            nquestion[31] = "How much did all the numbers in the row to the left equal?";
            nquestion[32] = "What was the first number in the center?";
            nquestion[33] = "What was the second number in the center?";
            nquestion[34] = "What was the third number in the center?";
            nquestion[35] = "What was the lowest number in the center?";
            nquestion[36] = "What was the highest number in the center?";
            nquestion[37] = "How much did the highest number from the center minus the lowest number from the center equal?";
            nquestion[38] = "How much did the highest number from the center plus the lowest number from the center equal?";
            nquestion[39] = "How much did all the numbers from the center equal?";
            nquestion[40] = "What was the red number in the center?";
            nquestion[41] = "What was the blue number in the center?";
            nquestion[42] = "What was the green number in the center?";
            nquestion[43] = "What was the lowest number?";
            nquestion[44] = "What was the highest number?";
            nquestion[45] = "How much did the highest number minus the lowest number equal?";
            nquestion[46] = "How much did the highest number plus the lowest number equal?";
            nquestion[47] = "How much did the blue number plus the red number equal?";
            nquestion[48] = "How much did the blue number plus the green number?";
            nquestion[49] = "How much did the red number plus the green number equal?";

            // Left empty until ssetup calls answer for the first round.
            nanswer = new String[50];



            hs = new double[4];
            nhs = new double[3];


            // Each menu takes two colours and a font, then its items at fixed screen points.
            // Update switches on curMenuItem, matching the item order added here; for menu 0 that
            // is Games 0, Help 1, Options 2, Credits 3, Quit 4.
            Menu[0] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[0].addMenuItem("Games", new Vector2(650, 120));
            Menu[0].addMenuItem("Help", new Vector2(650, 170));
            Menu[0].addMenuItem("Options", new Vector2(650, 220));
            Menu[0].addMenuItem("Credits", new Vector2(650, 270));
            Menu[0].addMenuItem("Quit", new Vector2(650, 320));

            // Concentration difficulty: items 0 to 2 set Levels 1 to 3 and deal 12, 20 or 30
            // cards.
            Menu[1] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[1].addMenuItem("Just Starting", new Vector2(650, 120));
            Menu[1].addMenuItem("Getting Better", new Vector2(650, 170));
            Menu[1].addMenuItem("Expert", new Vector2(650, 220));

            // Shown on Screen 6 after a board is cleared. New Game reopens the difficulty menu,
            // and Main Menu returns to Screen 1.
            Menu[2] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[2].addMenuItem("New Game", new Vector2(650, 120));
            Menu[2].addMenuItem("Main Menu", new Vector2(650, 170));

            // Player count: item 0 sets Player to 1 and item 1 sets it to 2. The board only reads
            // A presses when Player is 1.
            Menu[3] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[3].addMenuItem("One Player", new Vector2(650, 120));
            Menu[3].addMenuItem("Two Players", new Vector2(650, 170));

            Menu[4] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[4].addMenuItem("", new Vector2(650, 120));
            Menu[4].addMenuItem("", new Vector2(650, 170));

            Menu[5] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[5].addMenuItem("PRESS START", new Vector2(400, 580));

            // Options: the three items set Mspeed to 1, 2 or 3.
            Menu[6] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[6].addMenuItem("Cursor - Slow", new Vector2(650, 120));
            Menu[6].addMenuItem("Cursor - Medium", new Vector2(650, 170));
            Menu[6].addMenuItem("Cursor - Fast", new Vector2(650, 220));

            // Pause menu for the board, reached with Start on Screen 5 and handled on Screen 10.
            Menu[7] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[7].addMenuItem("Return to Game", new Vector2(650, 120));
            Menu[7].addMenuItem("Main Menu", new Vector2(650, 170));

            // Mode choice: the items lead to menus 1, 9 and 11 respectively.
            Menu[8] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[8].addMenuItem("Concentration", new Vector2(650, 120));
            Menu[8].addMenuItem("Follow Me", new Vector2(650, 200));
            Menu[8].addMenuItem("Number Scene", new Vector2(650, 280));

            // Follow Me difficulty. Choosing an item starts a run at once.
            Menu[9] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[9].addMenuItem("Just Starting", new Vector2(650, 120));
            Menu[9].addMenuItem("Getting Better", new Vector2(650, 170));
            Menu[9].addMenuItem("Expert", new Vector2(650, 220));

            // Follow-up after a Follow Me result. New Game reopens menu 9.
            Menu[10] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[10].addMenuItem("New Game", new Vector2(650, 120));
            Menu[10].addMenuItem("Main Menu", new Vector2(650, 170));

            // Number Scene difficulty. Choosing an item starts round 1.
            Menu[11] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[11].addMenuItem("Just Starting", new Vector2(650, 120));
            Menu[11].addMenuItem("Getting Better", new Vector2(650, 170));
            Menu[11].addMenuItem("Expert", new Vector2(650, 220));

            // Follow-up after a Number Scene result. New Game reopens menu 11.
            Menu[12] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[12].addMenuItem("New Game", new Vector2(650, 120));
            Menu[12].addMenuItem("Main Menu", new Vector2(650, 170));

            // Follow Me pause, opened with Start during play.
            Menu[13] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[13].addMenuItem("Return to Game", new Vector2(650, 120));
            Menu[13].addMenuItem("Main Menu", new Vector2(650, 170));

            // Number Scene pause. Return to Game restores the timers saved on pausing.
            Menu[14] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[14].addMenuItem("Return to Game", new Vector2(650, 120));
            Menu[14].addMenuItem("Main Menu", new Vector2(650, 170));

            // Sign-in prompt for buying: Yes opens the sign-in dialog and No returns to the trial
            // menu.
            Menu[15] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[15].addMenuItem("Yes", new Vector2(650, 120));
            Menu[15].addMenuItem("No", new Vector2(650, 170));

            // Quit confirmation: item 0 No returns to the main menu and item 1 Yes exits.
            Menu[16] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[16].addMenuItem("No", new Vector2(650, 120));
            Menu[16].addMenuItem("Yes", new Vector2(650, 170));

            Menu[17] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[17].addMenuItem("No", new Vector2(650, 120));
            Menu[17].addMenuItem("Yes", new Vector2(650, 170));

            // Trial version of the main menu. Purchase is inserted before Quit, which moves Quit
            // down to index 5.
            Menu[18] = new TorlaVio_BasicMenu1(Color.LimeGreen, Color.OliveDrab, Content.Load<SpriteFont>("arial"));
            Menu[18].addMenuItem("Games", new Vector2(650, 120));
            Menu[18].addMenuItem("Help", new Vector2(650, 170));
            Menu[18].addMenuItem("Options", new Vector2(650, 220));
            Menu[18].addMenuItem("Credits", new Vector2(650, 270));
            Menu[18].addMenuItem("Purchase", new Vector2(650, 320));
            Menu[18].addMenuItem("Quit", new Vector2(650, 370));
            //the button layout in LoadContent is centred on this point
            safezone.X = 650;
            safezone.Y = 370;
            // 100 entries, so Patsize can reach 99 before Wongame ends the run.
            colors = new int[100];

            hs = new double[4];

            mn1 = "Follow Me";
            numlist = new int[15];
            nguess = new int[5];
            // All three modes start playable in trial mode. Each entry is cleared for good once
            // that mode reaches its limit.
            trialX = new bool[3];
            trialX[0] = true;
            trialX[1] = true;
            trialX[2] = true;
            trialc = new int[2];
            trialc[0] = 0;
            trialc[1] = 0;
            base.Initialize();
        }

        /// <summary>
        /// Loads textures, fonts and sounds, lays out the Follow Me buttons and splash rectangles,
        /// and then replaces safezone with a centred rectangle derived from the viewport. The
        /// button boxes are computed before that replacement, so they use the point set in
        /// Initialize. The cursor and every later safezone user see the new rectangle.
        /// </summary>
        protected override void LoadContent() {

            spriteBatch = new SpriteBatch(GraphicsDevice);
            butPic = new Texture2D[4];
            butPic[0] = Content.Load<Texture2D>("Buttons/yelbut");
            butPic[1] = Content.Load<Texture2D>("Buttons/redbut");
            butPic[2] = Content.Load<Texture2D>("Buttons/grebut");
            butPic[3] = Content.Load<Texture2D>("Buttons/blubut");

            butBox = new Rectangle[4];

            // Center of the point (650, 370) with zero size is the point itself. The boxes come
            // out as yellow at (375, 62), blue at (81, 265), green at (375, 440) and red at (650,
            // 265), each 300 square, forming a diamond.
            butBox[0] = new Rectangle((safezone.Center.X - 275), (safezone.Center.Y / 4) - 30, 300, 300);
            butBox[3] = new Rectangle(safezone.Center.X / 8, (safezone.Center.Y / 2) + 80, 300, 300);
            butBox[2] = new Rectangle(safezone.Center.X - 275, safezone.Center.Y + 70, 300, 300);
            butBox[1] = new Rectangle(safezone.Center.X, safezone.Center.Y / 2 + 80, 300, 300);

            butVis = new bool[4];
            butVis[0] = false;
            butVis[1] = false;
            butVis[2] = false;
            butVis[3] = false;

            ads = Content.Load<Texture2D>("art/spp");
            ads2 = Content.Load<Texture2D>("art/zn4");
            Ads = new Rectangle(safezone.Center.X - 150, safezone.Center.Y - 150, 300, 300);

            backgroundTexture = Content.Load<Texture2D>("Art\\bgb");
            menuRect = new Rectangle(((graphics.GraphicsDevice.Viewport.Width - 250) / 2) - 125, graphics.GraphicsDevice.Viewport.Height / 2, 500, 300);
            aboutRect = new Rectangle(((graphics.GraphicsDevice.Viewport.Width - 250) / 2) - 125, graphics.GraphicsDevice.Viewport.Height / 2, 500, 300);

            // 21 slots, though the title animation only reaches index 14.
            Logo = new Texture2D[21];
            Logo[0] = Content.Load<Texture2D>("Art\\s0");
            Logo[1] = Content.Load<Texture2D>("Art\\s1");
            Logo[2] = Content.Load<Texture2D>("Art\\s2");
            Logo[3] = Content.Load<Texture2D>("Art\\s3");
            Logo[4] = Content.Load<Texture2D>("Art\\s4");
            Logo[5] = Content.Load<Texture2D>("Art\\logo2");
            Logo[6] = Content.Load<Texture2D>("Art\\s4");
            Logo[7] = Content.Load<Texture2D>("Art\\logo2");
            Logo[8] = Content.Load<Texture2D>("Art\\s4");
            Logo[9] = Content.Load<Texture2D>("Art\\logo2");
            Logo[10] = Content.Load<Texture2D>("Art\\s4");
            Logo[11] = Content.Load<Texture2D>("Art\\logo2");
            Logo[12] = Content.Load<Texture2D>("Art\\s4");
            Logo[13] = Content.Load<Texture2D>("Art\\logo2");
            Logo[14] = Content.Load<Texture2D>("Art\\s4");
            Logo[15] = Content.Load<Texture2D>("Art\\logo2");
            Logo[16] = Content.Load<Texture2D>("Art\\s4");
            Logo[17] = Content.Load<Texture2D>("Art\\logo2");
            Logo[18] = Content.Load<Texture2D>("Art\\s4");
            Logo[19] = Content.Load<Texture2D>("Art\\logo2");
            Logo[20] = Content.Load<Texture2D>("Art\\s4");

            Tit = new Rectangle[9];
            Tit[3] = new Rectangle(((graphics.GraphicsDevice.Viewport.Width - 500) / 2), graphics.GraphicsDevice.Viewport.Height / 4, 500, 200);
            Tit[1] = new Rectangle(((graphics.GraphicsDevice.Viewport.Width - 125) / 2), graphics.GraphicsDevice.Viewport.Height / 4 + 200, 125, 50);
            Tit[0] = new Rectangle(300, 100, 175, 75);
            Tit[2] = new Rectangle(((graphics.GraphicsDevice.Viewport.Width - 125) / 2), graphics.GraphicsDevice.Viewport.Height / 4 + 125, 125, 50);
            Tit[4] = new Rectangle(((graphics.GraphicsDevice.Viewport.Width - 125) / 2), graphics.GraphicsDevice.Viewport.Height / 4 + 275, 125, 50);
            Tit[5] = new Rectangle(((graphics.GraphicsDevice.Viewport.Width - 125) / 2), graphics.GraphicsDevice.Viewport.Height / 4 + 350, 125, 50);
            Tit[6] = new Rectangle(((graphics.GraphicsDevice.Viewport.Width - 250) / 2), graphics.GraphicsDevice.Viewport.Height / 4 - 20, 250, 100);
            Tit[7] = new Rectangle(((graphics.GraphicsDevice.Viewport.Width - 250) / 2), graphics.GraphicsDevice.Viewport.Height / 4 + 130, 250, 100);
            Tit[8] = new Rectangle(((graphics.GraphicsDevice.Viewport.Width - 250) / 2), graphics.GraphicsDevice.Viewport.Height / 4 + 280, 250, 100);
            // Default difficulty before any mode is chosen. The highlight loops in Update read
            // Deck only when Screen is 5, so Deck may still be unset here.
            Levels = 1;
            Titty = new Texture2D[9];
            Titty[1] = Content.Load<Texture2D>("Art\\t3");
            Titty[2] = Content.Load<Texture2D>("Art\\logo2");
            Titty[3] = Content.Load<Texture2D>("Art\\t4");
            Titty[4] = Content.Load<Texture2D>("Art\\t5");
            Titty[5] = Content.Load<Texture2D>("Art\\t7");
            Titty[6] = Content.Load<Texture2D>("Art\\t8");
            Titty[7] = Content.Load<Texture2D>("Art\\t9");
            Titty[8] = Content.Load<Texture2D>("Art\\t10");
            Shade = new Color[9];
            Shade[0] = Color.White;
            Shade[1] = Color.White;
            Shade[2] = Color.White;
            Shade[3] = Color.White;
            Shade[4] = Color.White;
            Shade[5] = Color.White;
            Shade[6] = Color.White;
            Shade[7] = Color.White;
            Shade[8] = Color.White;
            // Sized for the 30-card deck. Smaller decks use only the first 12 or 20 entries.
            CShade = new Color[30];
            for (int i = 0; i < 30; i++)
                CShade[i] = Color.White;
            thecard = new int[3];
            Sound = new SoundEffect[35];
            SoundI = new SoundEffectInstance[35];
            // One pass loads matchN into slot N-1 and missN into slot N+14, for N from 1 to 15.
            for (int i = 0; i < 15; i++) {
                Sound[i] = Content.Load<SoundEffect>("Sounds\\match" + (i + 1));
                Sound[i + 15] = Content.Load<SoundEffect>("Sounds\\miss" + (i + 1));

            }
            Sound[30] = Content.Load<SoundEffect>("Sounds\\cp");
            Sound[31] = Content.Load<SoundEffect>("Sounds\\n1");
            Sound[32] = Content.Load<SoundEffect>("Sounds\\n2");
            Sound[33] = Content.Load<SoundEffect>("Sounds\\n3");
            Sound[34] = Content.Load<SoundEffect>("Sounds\\n4");
            // Builds an instance for all 35 effects, so the loads above must fill every slot
            // first.
            for (int i = 0; i <= 34; i++) {
                SoundI[i] = Sound[i].CreateInstance();
            }
            GT = new GameTime();



            ns = Content.Load<Texture2D>("pics/img8");

            xbox = new Texture2D[3];

            xbox[0] = Content.Load<Texture2D>("Art/menu1");
            xbox[1] = Content.Load<Texture2D>("Art/menu2");
            xbox[2] = Content.Load<Texture2D>("Art/menu3");




            SFont2 = Content.Load<SpriteFont>("small");

            SFont = Content.Load<SpriteFont>("large");
            Splash = Content.Load<SpriteFont>("splash");
            Large = Content.Load<SpriteFont>("large");
            // Scales each viewport dimension by 100/89 and takes the excess as the total margin,
            // half on each side. With the 1024 by 768 buffer, 1024*100/89 = 1150 gives a margin of
            // 126, an X of 63 and a width of 898. 768*100/89 = 862 gives a margin of 94, a Y of 47
            // and a height of 674. So safezone is (63, 47, 898, 674).
            tempW = graphics.GraphicsDevice.Viewport.Width * 100 / 89;
            tempH = graphics.GraphicsDevice.Viewport.Height * 100 / 89;
            tempW = tempW - graphics.GraphicsDevice.Viewport.Width;
            tempW2 = (tempW / 2);
            tempW = graphics.GraphicsDevice.Viewport.Width - tempW;
            tempH = tempH - graphics.GraphicsDevice.Viewport.Height;
            tempH2 = (tempH / 2);
            tempH = graphics.GraphicsDevice.Viewport.Height - tempH;
            safezone = new Rectangle(tempW2, tempH2, tempW, tempH);
            viewportRect = new Rectangle(0, 0, graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height);
            bg = Content.Load<Texture2D>("hand");
            Hand = Content.Load<Texture2D>("Art\\hand");
            // Centres the cursor using safezone's size: 898 / 2 - 25 = 424 and 674 / 2 - 25 = 312.
            Xx = safezone.Width / 2 - 25;
            Yy = safezone.Height / 2 - 25;
            Hands = new Rectangle(Xx, Yy, 50, 50);



            // A 500-square splash frame at (262, 91) for the 1024 by 768 viewport.
            rec = new Rectangle(((graphics.GraphicsDevice.Viewport.Width - 500) / 2), ((graphics.GraphicsDevice.Viewport.Height - 585) / 2), 500, 500);
            Rec = new Texture2D[5];
            Rec[0] = Content.Load<Texture2D>("rec1");
            Rec[1] = Content.Load<Texture2D>("rec2");
            Rec[2] = Content.Load<Texture2D>("rec3");
            Rec[3] = Content.Load<Texture2D>("rec4");



        }
        protected override void UnloadContent() {
        }
        /// <summary>
        /// Ends a Follow Me run after a wrong press or a full sequence. Setting gip off and Inprog
        /// on stops the colour handlers. Screen 12 shows the score, and timer9 moves on to menu 10
        /// after 5000 ms. The best score for the difficulty is replaced only when strictly beaten.
        /// </summary>
        public void Endgame() {

            gip = false;
            Inprog = true;
            Screen = 12;
            timeron9 = true;
            if (score > hs[Levels]) {
                hs[Levels] = score;
                ishs = true;
            }


        }
        /// <summary>
        /// Number Scene counterpart of Endgame. Screen 14 shows the score and timer16 leads to menu
        /// 12. The best score lives at Levels - 1, so difficulties 1 to 3 use slots 0 to 2.
        /// </summary>
        public void nEndgame() {
            Screen = 14;
            timeron16 = true;
            if (nscore > nhs[Levels - 1]) {
                nhs[Levels - 1] = nscore;
                nishs = true;
            }

        }
        /// <summary>
        /// Called when Patsize passes 99, the last index colors can hold. It ends the run the same
        /// way a mistake does.
        /// </summary>
        public void Wongame() {
            Endgame();
        }
        /// <summary>
        /// Returns a value from 0 to Amount - 1 from a new Random seeded with the time of day and
        /// seed, then moves seed on by 75. At 10:20:30 with seed 1 the seed is (20*30) + (10 -
        /// 30*1) + 30 = 610. Only the deal methods call it, to choose the picture theme.
        /// </summary>
        public int Picks(int Amount) {
            DateTime now = DateTime.Now;
            int minute = now.Minute;
            int second = now.Second;
            int hour = now.Hour;
            System.Random randomno = new Random(((minute * second) + (hour - (second * seed))) + second);
            seed += 75;
            return randomno.Next(Amount);
        } // Pick random number for the card set
        /// <summary>
        /// Runs once per frame in a fixed order. It goes through trial checks and timers, Number
        /// Scene answer marking, the Follow Me and pause buttons, the title pad scan, menu
        /// handlers, board input and mismatch timing, and the cursor highlight, and ends by saving
        /// the pad state. A handler further down sees any Screen value set earlier in the same
        /// frame, which is why each acting handler refreshes PGPS1.
        /// </summary>
        protected override void Update(GameTime gameTime) {
            // Read before the title scan below can change cp. On the frame a pad is first chosen,
            // this state still comes from the previous cp.
            GamePadState gp1 = GamePad.GetState(cp);
            
            // Once the game has been bought, the trial menu is swapped for the full one on the
            // next frame.
            if (!Guide.IsTrialMode) {
                if (MenuScreen == 18) MenuScreen = 0;
            }
            // In trial mode, Back opens the purchase flow from any screen.
            if ((gp1.Buttons.Back == ButtonState.Pressed) && (Guide.IsTrialMode)) {
                Purchase();
            }//end back button test
            // The help page index cycles 0, 1, 2 every 3000 ms whatever screen is showing.
            if (timeron20) {
                timer20 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer20 > interval20) {
                    timer20 = 0;
                    helpc++;
                    if (helpc == 3) helpc = 0;
                }
            }
            // After a resume from the Follow Me pause, colour buttons stay ignored for 250 ms;
            // then Inprog clears and the timer switches itself off.
            if (timeron21) {
                timer21 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer21 > interval21) {
                    timer21 = 0;
                    Inprog = false;
                    timeron21 = false;
                }
            }
            // Each 1000 ms tick advances t1a. At 1 it shows GET READY, at 2 GET SET, and at 3 it
            // hides the text, sets t1d and stops. Playback therefore begins roughly three seconds
            // after the run starts.
            if (timeron6) {
                timer6 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer6 > interval6) {
                    timer6 = 0;
                    t1a++;
                    if (t1a == 3) {
                        timeron6 = false;
                        t1c = false;
                        t1d = true;
                        t1a = 0;
                    }
                    if (t1a == 1) {
                        t1b = "GET READY...";
                        t1c = true;
                    }
                    if (t1a == 2)
                        t1b = "GET SET...";


                }
            }
            // After interval7 ms it lights colors[Curpic] and hands over to timer8, which turns
            // the light off again.
            if (timeron7) {
                timer7 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer7 > interval7) {
                    timeron7 = false;
                    timer7 = 0;
                    butVis[colors[Curpic]] = true;
                    tt++;
                    // Every fifth lit colour makes both gaps 3 ms shorter. At difficulty 1 they go
                    // from 800 and 900 ms to 797 and 897 after five lights, and to 770 and 870
                    // after fifty.
                    if (tt == 5) {
                        tt = 0;
                        interval7 -= 3;
                        interval8 -= 3;
                    }
                    timeron8 = true;
                }

            }
            // Clears every light after interval8 ms. While Curpic is below Patsize it steps on and
            // rearms timer7, so a Patsize of 2 lights indexes 0, 1 and 2. After the last colour it
            // ends playback: Inprog off lets the buttons respond, and Curpic goes back to 0 for
            // the player's first press.
            if (timeron8) {
                timer8 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer8 > interval8) {
                    timeron8 = false;
                    timer8 = 0;
                    butVis[0] = false;
                    butVis[1] = false;
                    butVis[2] = false;
                    butVis[3] = false;
                    if (Curpic < Patsize) {
                        timeron7 = true;
                        Curpic++;
                    }
                    else {
                        Inprog = false;
                        t1d = false;
                        timeron7 = false;
                        Curpic = 0;
                    }
                }

            }

            // Leaves the Follow Me result screen for its follow-up menu and clears Inprog.
            if (timeron9) {
                timer9 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer9 > interval9) {
                    timeron9 = false;
                    timer9 = 0;
                    Screen = 2;
                    MenuScreen = 10;
                    Inprog = false;
                }

            }
            if (timeron10) {
                timer10 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer10 > interval10) {

                    timer10 = 0;

                    startcounter = true;

                }
            }

            // Number Scene countdown, the same three-tick pattern as timer6. On the third tick it
            // hides the text, clears nproc so the numbers appear, and starts timers 13, 14 and 17
            // together.
            if (timeron12) {
                timer12 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer12 > interval12) {
                    bp = false;
                    timer12 = 0;
                    t1a++;
                    if (t1a == 3) {
                        timeron12 = false;
                        t1c2 = false;
                        t1a = 0;
                        timer12 = 0;
                        timeron13 = true;
                        timeron14 = true;
                        timeron17 = true;
                        nproc = false;


                    }
                    if (t1a == 1) {
                        t1b = "GET READY...";
                        t1c2 = true;
                    }
                    if (t1a == 2)
                        t1b = "GET SET...";


                }
            }
            // Steps the centre value 12, 13, 14 every 925 ms. Reaching 15 wraps it to 12 in the
            // same frame, so Draw never sees 15.
            if (timeron13) {
                timer13 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer13 > interval13) {
                    centern++;
                    timer13 = 0;
                }
                if (centern == 15) {
                    centern = 12;
                }
            }
            // The display time is over. nproc hides the numbers, timer15 starts polling for
            // replies, and the first question goes out unless trial mode has cut this mode off.
            if (timeron14) {
                timer14 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer14 > interval14) {
                    timer14 = 0;
                    timeron14 = false;
                    timeron15 = true;
                    nproc = true;

                    if ((trialX[2] && Guide.IsTrialMode) || !(Guide.IsTrialMode))
                        ask();
                }
            }
            // Every 2000 ms it collects a finished reply through checkask, unless a reply is
            // already waiting to be marked. After two polls with no new prompt opened, it re-asks
            // with the last feedback; ask only opens a new keyboard prompt when none is pending.
            if (timeron15) {
                timer15 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer15 > interval15) {
                    timer15 = 0;
                    ndelay++;
                    if (!nwasans) {
                        checkask();
                    }
                    if (ndelay == 2) {
                        if ((trialX[2] && Guide.IsTrialMode) || !(Guide.IsTrialMode))
                            ask(ntemp);
                    }
                }
            }

            // After 5000 ms on the Number Scene result it moves to menu 12.
            if (timeron16) {
                timer16 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer16 > interval16) {
                    timeron16 = false;
                    timer16 = 0;
                    Screen = 2;
                    MenuScreen = 12;
                }
            }

            // Counts the clock down once a second. At 5 seconds left it starts the blink timer,
            // and at 0 it stops. The display phase itself is ended by timer14, whose interval
            // ssetup sets to the same number of seconds.
            if (timeron17) {
                timer17 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer17 > interval17) {
                    timer17 = 0;
                    ntimer--;
                    if (ntimer == 0) {
                        timeron17 = false;

                    }
                    if (ntimer == 5) {
                        timeron18 = true;
                    }
                }
            }
            // Flips nvis every 250 ms. Draw shows the red clock only while nvis is true.
            if (timeron18) {
                timer18 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer18 > interval18) {
                    timer18 = 0;
                    if (nvis) {
                        nvis = false;
                    }
                    else {
                        nvis = true;
                    }
                }
            }
            // Marks a reply that checkask collected. Right or wrong, ncount counts the question
            // and a new feedback offset is drawn. After five questions the round ends.
            if (nwasans) {
                nwasans = false;
                if (ninput == nanswer[ncq]) {
                    // A right answer scores 50 times Levels: 50, 100 or 150 points.
                    nscore += (50 * Levels);
                    ncount++;
                    ntemp = ram.Pick(5);
                    if (ncount < 5) {
                        // Adding 5 picks feedback from the right-answer strings for the next
                        // question.
                        ask(ntemp + 5);
                    }
                    else {
                        ncount = 0;
                        nrounds++;
                        // Rounds 0, 1 and 2 are played, and when nrounds becomes 3 the game ends.
                        // For a new round, ssetup deals fresh numbers and timer12 runs the
                        // countdown again. The question poll stops until the next display phase
                        // ends.
                        if (nrounds < 3) {
                            t1b = "Round " + (nrounds + 1);
                            ssetup(nrounds);
                            t1c2 = true;
                            if (trialX[2] || !Guide.IsTrialMode) {
                                timeron12 = true;
                            }
                            timeron15 = false;

                        }
                        else {
                            nrounds = 0;
                            timeron15 = false;
                            nEndgame();
                        }
                    }
                }
                else {
                    // Wrong answer, or a cancelled prompt. The next question gets feedback from
                    // the wrong-answer strings.
                    ncount++;
                    ntemp = ram.Pick(5);
                    if (ncount < 5) {
                        checkask();
                        ask(ntemp);
                    }
                    else {
                        ncount = 0;
                        nrounds++;
                        if (nrounds < 3) {
                            t1b = "Round " + (nrounds + 1);
                            ssetup(nrounds);
                            t1c2 = true;
                            timeron12 = true;
                            timeron15 = false;
                        }
                        else {
                            nrounds = 0;
                            timeron15 = false;
                            nEndgame();
                        }
                    }
                }
            }
            // None of these handlers run while Inprog is true, which covers sequence playback, the
            // end of a Follow Me run and the 250 ms after a resume.
            if (!Inprog) {
                // Start during Follow Me opens pause menu 13. PGPS1 is refreshed, so the Screen 2
                // Start handler further down does not resume the game on the same press.
                if ((gp1.Buttons.Start == ButtonState.Pressed) && (Screen == 11) && (PGPS1.Buttons.Start == ButtonState.Released)) {
                    PGPS1 = GamePad.GetState(cp);
                    PGPS2 = GamePad.GetState(cp);
                    Screen = 2;
                    MenuScreen = 13;
                }
                // Pausing Number Scene saves the three running timers and stops them. Menu 14 or
                // Start restores them.
                if ((gp1.Buttons.Start == ButtonState.Pressed) && (Screen == 13) && (timeron12 == false) && (PGPS1.Buttons.Start == ButtonState.Released)) {
                    PGPS1 = GamePad.GetState(cp);
                    PGPS2 = GamePad.GetState(cp);
                    Screen = 2;
                    MenuScreen = 14;
                    resume14 = timeron14;
                    resume15 = timeron15;
                    resume17 = timeron17;
                    timeron14 = false;
                    timeron15 = false;
                    timeron17 = false;
                }
                // In trial mode, a Follow Me sequence that grows to Patsize 6, seven colours, ends
                // on Screen 17 and clears trialX[1] for good.
                if (((Screen == 11) && (Patsize == 6) && (Guide.IsTrialMode)) || ((!(trialX[1])) && (Guide.IsTrialMode))) {
                    Inprog = true;
                    Screen = 17;
                    trialX[1] = false;
                }
                // A held button lights up for feedback. The answer is judged on release below.
                if (gp1.Buttons.Y == ButtonState.Pressed) {
                    butVis[0] = true;
                }
                // Judged on the release frame. A right colour advances Curpic, and passing Patsize
                // means the whole sequence was repeated, so one fresh colour is added and playback
                // restarts. With Patsize 2, presses at Curpic 0, 1 and 2 push it to 3; Patsize
                // becomes 3 and four colours replay. Any wrong colour ends the run.
                if ((gp1.Buttons.Y == ButtonState.Released) && (PGPS.Buttons.Y == ButtonState.Pressed) && (Screen == 11)) {
                    butVis[0] = false;
                    if (gip) {
                        if (colors[Curpic] == 0) {
                            Curpic++;
                            if (Curpic > Patsize) {
                                Patsize++;
                                if (Patsize > 99) {
                                    Wongame();
                                }
                                else {
                                    colors[Patsize] = Pick(4);
                                    Curpic = 0;
                                    Inprog = true;
                                    timeron7 = true;
                                }
                            }
                            // Every right press scores, not only a completed sequence. At
                            // difficulty 2, repeating three colours earns 300.
                            score += (50 * Levels);
                        }
                        else {
                            Endgame();


                        }
                    }
                }
                // Red on B, index 1: same lighting and judging as yellow.
                if ((gp1.Buttons.B == ButtonState.Pressed)) {
                    butVis[1] = true;
                }
                if ((gp1.Buttons.B == ButtonState.Released) && (PGPS.Buttons.B == ButtonState.Pressed) && (Screen == 11)) {
                    butVis[1] = false;

                    if (gip) {
                        if (colors[Curpic] == 1) {
                            Curpic++;
                            if (Curpic > Patsize) {
                                Patsize++;
                                if (Patsize > 99) {
                                    Wongame();
                                }
                                else {
                                    colors[Patsize] = Pick(4);
                                    Curpic = 0;
                                    Inprog = true;
                                    timeron7 = true;
                                }
                            }
                            score += (50 * Levels);
                        }
                        else {
                            Endgame();


                        }
                    }
                }
                // Green on A, index 2, lights only on the Follow Me screen.
                if ((gp1.Buttons.A == ButtonState.Pressed) && Screen == 11 && (!Inprog)) {
                    butVis[2] = true;
                }
                if ((gp1.Buttons.A == ButtonState.Released) && (PGPS.Buttons.A == ButtonState.Pressed) && (Screen == 11)) {
                    butVis[2] = false;
                    if (gip) {
                        if (colors[Curpic] == 2) {
                            Curpic++;
                            if (Curpic > Patsize) {
                                Patsize++;
                                if (Patsize > 99) {
                                    Wongame();
                                }
                                else {
                                    colors[Patsize] = Pick(4);
                                    Curpic = 0;
                                    Inprog = true;
                                    timeron7 = true;
                                }
                            }
                            score += (50 * Levels);
                        }
                        else {

                            Endgame();


                        }
                    }
                }
                // Blue on X, index 3: same lighting and judging as yellow.
                if ((gp1.Buttons.X == ButtonState.Pressed)) {
                    butVis[3] = true;
                }
                if ((gp1.Buttons.X == ButtonState.Released) && (PGPS.Buttons.X == ButtonState.Pressed) && (Screen == 11)) {
                    butVis[3] = false;
                    if (gip) {
                        if (colors[Curpic] == 3) {
                            Curpic++;
                            if (Curpic > Patsize) {
                                Patsize++;
                                if (Patsize > 99) {
                                    Wongame();
                                }
                                else {
                                    colors[Patsize] = Pick(4);
                                    Curpic = 0;
                                    Inprog = true;
                                    timeron7 = true;
                                }
                            }
                            score += (50 * Levels);
                        }
                        else {

                            Endgame();



                        }
                    }
                }
            }
            // t1d, set when the countdown ends, keeps playback running on the Follow Me screen
            // until timer8 clears it.
            if (Screen == 11) {
                if (t1d) {
                    timeron7 = true;
                }
            }



            // Splash animation: recc cycles 0 to 3 every 160 ms.
            if (timeron1) {
                timer1 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer1 > interval1) {
                    timer1 = 0;
                    recc++;
                    if (recc == 4) recc = 0;
                }
            }
            // When the splash time runs out, the title screen shows and the PRESS START blink
            // starts.
            if (timeron2) {
                timer2 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer2 > interval2) {
                    timeron2 = false;
                    timer2 = 0;
                    Screen = 0;
                    timeron3 = true;
                }
            }
            // Hides PRESS START after 365 ms and hands over to timer4.
            if (timeron3) {
                timer3 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer3 > interval3) {
                    timeron3 = false;
                    timeron4 = true;
                    blinky = false;
                    timer3 = 0;
                }
            }
            // Shows PRESS START again after 300 ms and hands back to timer3.
            if (timeron4) {
                timer4 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer4 > interval4) {
                    timeron3 = true;
                    timeron4 = false;
                    blinky = true;
                    timer4 = 0;
                }
            }

            // Title animation. Frames 0 to 3 each show for 550 ms, frames 4 to 14 for 250 ms, and
            // after frame 14 it wraps to 0 and the slow rate returns.
            if (timeron5) {
                timer5 += (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                if (timer5 > interval5) {

                    puff++;
                    if (puff == 4) {
                        interval5 = 250;

                    }
                    if (puff > 14) {
                        puff = 0;
                        interval5 = 550;
                    }
                    timer5 = 0;
                }
            }



            // On the title screen, the first of the four pads found holding Start becomes the
            // controlling pad. A trial copy opens on the trial menu.
            for (PlayerIndex index = PlayerIndex.One; index <= PlayerIndex.Four; index++) {
                if ((GamePad.GetState(index).Buttons.Start == ButtonState.Pressed) && Screen == 0) {
                    cp = index;
                    if (Guide.IsTrialMode) {
                        MenuScreen = 18;
                    }
                    break;

                }
            }
            // From here on, GPS rather than gp1 is used, so a pad chosen just above is read on
            // this same frame.
            GPS = GamePad.GetState(cp);
            // Start on the board opens pause menu 7 on Screen 10. PGPS1 is refreshed so the Screen
            // 10 handler just below does not resume at once.
            if ((GPS.Buttons.Start == ButtonState.Pressed) && (Screen == 5) && (PGPS1.Buttons.Start == ButtonState.Released)) {
                PGPS1 = GamePad.GetState(cp);
                PGPS2 = GamePad.GetState(PlayerIndex.Two);
                Screen = 10;
                MenuScreen = 7;
            }
            // A on the trial-ended screen returns to the main menu.
            if ((GPS.Buttons.A == ButtonState.Pressed) && (Screen == 17) && (PGPS1.Buttons.A == ButtonState.Released)) {
                PGPS1 = GamePad.GetState(cp);
                Screen = 1;
                MenuScreen = 0;
                if (Guide.IsTrialMode) {
                    MenuScreen = 18;
                }
            }

            // A on the credits screen turns to the next of three pages, wrapping after the third.
            if ((GPS.Buttons.A == ButtonState.Pressed) && (Screen == 8) && (PGPS1.Buttons.A == ButtonState.Released)) {
                PGPS1 = GamePad.GetState(cp);
                swap++;
                if (swap == 3) swap = 0;

            }

            // Pause menu 7 on Screen 10: Return to Game goes back to the board with its cards
            // intact, and Main Menu leaves it.
            if (((GPS.Buttons.A == ButtonState.Pressed) && (Screen == 10) && (PGPS1.Buttons.A == ButtonState.Released))
                || ((GPS.Buttons.Start == ButtonState.Pressed) && (Screen == 10) && (PGPS1.Buttons.Start == ButtonState.Released))) {
                PGPS1 = GamePad.GetState(cp);
                PGPS2 = GamePad.GetState(PlayerIndex.Two);
                switch (Menu[MenuScreen].curMenuItem) {
                    case 0:
                        Screen = 5;
                        MenuScreen = 0;
                        if (Guide.IsTrialMode) {
                            MenuScreen = 18;
                        }
                        break;
                    case 1:
                        Screen = 1;
                        MenuScreen = 0;
                        if (Guide.IsTrialMode) {
                            MenuScreen = 18;
                        }
                        break;
                    case 2:
                        this.Exit();
                        break;
                }

            }

            // Options: the chosen item sets the cursor speed factor, then the main menu shows
            // again.
            if ((GPS.Buttons.A == ButtonState.Pressed) && (Screen == 9) && (PGPS1.Buttons.A == ButtonState.Released)) {
                PGPS1 = GamePad.GetState(cp);
                PGPS2 = GamePad.GetState(PlayerIndex.Two);
                switch (Menu[MenuScreen].curMenuItem) {
                    case 0:
                        Mspeed = 1;
                        Screen = 1;
                        MenuScreen = 0;
                        if (Guide.IsTrialMode) {
                            MenuScreen = 18;
                        }
                        break;
                    case 1:
                        Mspeed = 2;
                        Screen = 1;
                        MenuScreen = 0;
                        if (Guide.IsTrialMode) {
                            MenuScreen = 18;
                        }
                        break;
                    case 2:
                        Mspeed = 3;
                        Screen = 1;
                        MenuScreen = 0;
                        if (Guide.IsTrialMode) {
                            MenuScreen = 18;
                        }
                        break;
                }

            }
            // B returns from these screens to the main menu, including the pause and follow-up
            // menus on Screen 2. No game state is reset.
            if (GPS.Buttons.B == ButtonState.Pressed && (Screen == 2 || Screen == 3 || Screen == 7 || Screen == 8 || Screen == 9)) {
                Screen = 1;
                MenuScreen = 0;
                if (Guide.IsTrialMode) {
                    MenuScreen = 18;
                }
            }
            // Thumbs moves the cursor first, so the Hands rectangle built next, and the highlight
            // at the end of Update, use this frame's position.
            Thumbs();
            Hands = new Rectangle(Xx, Yy, 50, 50);
            // Start on the title moves to the main menu. The MenuScreen chosen by the pad scan
            // above stays in place.
            if (Screen == 0 && GPS.Buttons.Start == ButtonState.Pressed) {
                Screen = 1;
            }



            // Board-cleared screen: New Game reopens the Concentration difficulty menu, and
            // anything else returns to the main menu.
            if ((GPS.Buttons.A == ButtonState.Pressed) && (Screen == 6) && (PGPS1.Buttons.A == ButtonState.Released)) {
                PGPS1 = GamePad.GetState(cp);
                int temp = Menu[MenuScreen].curMenuItem;
                if (temp == 0) {
                    Screen = 2;
                    MenuScreen = 1;
                }
                else {
                    Screen = 1;
                    MenuScreen = 0;
                    if (Guide.IsTrialMode) {
                        MenuScreen = 18;
                    }
                }
            }

            // Player count: the choice sets Player, and only Player 1 lets the board read A.
            if ((GPS.Buttons.A == ButtonState.Pressed) && (Screen == 3) && (PGPS1.Buttons.A == ButtonState.Released)) {
                PGPS1 = GamePad.GetState(cp);
                PGPS2 = GamePad.GetState(PlayerIndex.Two);
                if (MenuTemp) {
                    MenuTemp = false;
                    int temp = Menu[MenuScreen].curMenuItem;
                    switch (temp) {
                        case 0:
                            Player = 1;
                            Screen = 1;
                            MenuScreen = 1;
                            break;
                        case 1:
                            Player = 2;
                            Screen = 1;
                            MenuScreen = 1;
                            break;
                    }
                }
            }


            // Start on a pause menu resumes. Follow Me returns with the 250 ms input hold, and
            // Number Scene restores the timer flags saved on pausing.
            if ((GPS.Buttons.Start == ButtonState.Pressed) && (Screen == 2) && (PGPS1.Buttons.Start == ButtonState.Released)) {
                PGPS1 = GamePad.GetState(cp);
                PGPS2 = GamePad.GetState(cp);
                MenuTemp = true;
                if (MenuScreen == 13) {
                    Screen = 11;
                    Inprog = true;
                    timeron21 = true;
                }
                if (MenuScreen == 14) {
                    Screen = 13;
                    timeron14 = resume14;
                    timeron15 = resume15;
                    timeron17 = resume17;
                }

            }

            // A on Screen 2 goes to whichever of the menu blocks below matches MenuScreen.
            // MenuTemp stops a second block from acting on the same press.
            if ((GPS.Buttons.A == ButtonState.Pressed) && (Screen == 2) && (PGPS1.Buttons.A == ButtonState.Released)) {
                PGPS1 = GamePad.GetState(cp);
                PGPS2 = GamePad.GetState(cp);
                MenuTemp = true;
                // Concentration difficulty: clears the pair and flip counters, deals a deck of 12,
                // 20 or 30 cards and opens the board. PGPS1 was refreshed above, so the board does
                // not flip a card on this press.
                if (MenuScreen == 1) {
                    if (MenuTemp) {
                        MenuTemp = false;
                        int temp = Menu[MenuScreen].curMenuItem;
                        PairsFound = 0;
                        CardsFlipped = 0;
                        switch (temp) {
                            case 0:
                                Levels = 1;
                                Sone();
                                Screen = 5;
                                MenuScreen = 1;
                                break;
                            case 1:
                                Levels = 2;
                                Stwo();
                                Screen = 5;
                                MenuScreen = 1;
                                break;
                            case 2:
                                Levels = 3;
                                Sthree();
                                Screen = 5;
                                MenuScreen = 1;
                                break;
                        }
                    }
                }
                // After a cleared board: New Game reopens difficulty menu 1, and Main Menu returns
                // to Screen 1.
                if (MenuScreen == 2) {
                    if (MenuTemp) {
                        MenuTemp = false;
                        int temp = Menu[MenuScreen].curMenuItem;
                        switch (temp) {
                            case 0:
                                MenuScreen = 1;
                                break;
                            case 1:
                                MenuScreen = 0;
                                if (Guide.IsTrialMode) {
                                    MenuScreen = 18;
                                }
                                Screen = 1;
                                break;
                        }
                    }
                }
                // Mode choice. Follow Me and Number Scene lead to menus 9 and 11, which are tested
                // further down; the cleared MenuTemp keeps them from starting on this same press.
                if (MenuScreen == 8) {
                    if (MenuTemp) {
                        MenuTemp = false;
                        int temp = Menu[MenuScreen].curMenuItem;
                        switch (temp) {
                            case 0:
                                MenuScreen = 1;
                                break;
                            case 1:
                                MenuScreen = 9;
                                break;
                            case 2:
                                MenuScreen = 11;
                                break;

                        }
                    }
                }

                //Follow me
                if (MenuScreen == 9) {
                    // Starts a Follow Me run at the chosen difficulty.
                    if (MenuTemp) {
                        MenuTemp = false;
                        int temp = Menu[MenuScreen].curMenuItem;
                        switch (temp) {
                            case 0:
                                Levels = 1;
                                Screen = 11;
                                break;
                            case 1:
                                Levels = 2;
                                Screen = 11;
                                break;
                            case 2:
                                Levels = 3;
                                Screen = 11;
                                break;
                        }
                        // A run starts with three colours, indexes 0 to 2, zero score and a
                        // cleared light counter.
                        Patsize = 2;
                        Curpic = 0;
                        Inprog = true;
                        gip = true;
                        score = 0;
                        tt = 0;
                        ishs = false;
                        // Shorter gaps make harder levels faster: 800/900 ms at level 1, 500/600
                        // at level 2 and 210/300 at level 3, for the gap before each light and how
                        // long it stays lit.
                        if (Levels == 1) {
                            interval7 = 800;
                            interval8 = 900;
                        }
                        if (Levels == 2) {
                            interval7 = 500;
                            interval8 = 600;
                        }
                        if (Levels == 3) {
                            interval7 = 210;
                            interval8 = 300;
                        }

                        // Playback waits for the three-second countdown, which sets t1d when it
                        // ends.
                        timeron6 = true;
                        // Three Pick calls in one frame share the clock time but not Seed. Each
                        // call adds 150 to Seed, which changes the seed term by 150 times the
                        // current second. At second 30 the three seeds differ by 4500 from one to
                        // the next.
                        for (int n = 0; n <= 2; n++) {
                            colors[n] = Pick(4);
                        }
                        Screen = 11;
                        butVis[0] = false;
                        butVis[1] = false;
                        butVis[2] = false;
                        butVis[3] = false;

                    }

                } //follow me

                // After a Follow Me result: New Game reopens difficulty menu 9, and Main Menu
                // returns to Screen 1.
                if (MenuScreen == 10) {
                    if (MenuTemp) {
                        MenuTemp = false;
                        int temp = Menu[MenuScreen].curMenuItem;
                        switch (temp) {
                            case 0:
                                MenuScreen = 9;
                                break;
                            case 1:
                                MenuScreen = 0;
                                if (Guide.IsTrialMode) {
                                    MenuScreen = 18;
                                }
                                Screen = 1;
                                break;
                        }
                    }
                }
                // Starts Number Scene at the chosen difficulty. Round, question count and score
                // are reset, ssetup deals round 0, and the countdown shows "Round 1" first.
                if (MenuScreen == 11) {
                    if (MenuTemp) {
                        MenuTemp = false;

                        int temp = Menu[MenuScreen].curMenuItem;
                        nrounds = 0;
                        ncount = 0;

                        t1c2 = true;
                        nscore = 0;
                        nishs = false;
                        switch (temp) {
                            case 0:
                                Levels = 1;

                                ssetup(0);

                                t1b = "Round 1";
                                timeron12 = true;
                                break;
                            case 1:
                                Levels = 2;
                                ssetup(0);
                                t1b = "Round 1";
                                timeron12 = true;
                                break;
                            case 2:
                                Levels = 3;
                                ssetup(0);
                                t1b = "Round 1";
                                timeron12 = true;
                                break;
                        }
                    }
                }

                // After a Number Scene result: New Game reopens difficulty menu 11, and Main Menu
                // returns to Screen 1.
                if (MenuScreen == 12) {
                    if (MenuTemp) {
                        MenuTemp = false;
                        int temp = Menu[MenuScreen].curMenuItem;
                        switch (temp) {
                            case 0:
                                MenuScreen = 11;
                                break;
                            case 1:
                                MenuScreen = 0;
                                if (Guide.IsTrialMode) {
                                    MenuScreen = 18;
                                }
                                Screen = 1;
                                break;
                        }
                    }
                }

                // Follow Me pause. Returning holds input for 250 ms, and Main Menu clears Inprog
                // so menu handling resumes.
                if (MenuScreen == 13) {
                    if (MenuTemp) {
                        MenuTemp = false;
                        int temp = Menu[MenuScreen].curMenuItem;
                        switch (temp) {
                            case 0:
                                Screen = 11;
                                Inprog = true;
                                timeron21 = true;
                                break;
                            case 1:
                                Screen = 11;
                                Inprog = false;

                                MenuScreen = 0;
                                if (Guide.IsTrialMode) {
                                    MenuScreen = 18;
                                }
                                Screen = 1;
                                break;
                            case 2:
                                this.Exit();
                                break;
                        }
                    }
                }
                // Number Scene pause. Returning restores the saved timer flags. Main Menu stops
                // the display and clock timers and resets their counts; the question poll was
                // already stopped when pausing.
                if (MenuScreen == 14) {
                    if (MenuTemp) {
                        MenuTemp = false;
                        int temp = Menu[MenuScreen].curMenuItem;
                        switch (temp) {
                            case 0:
                                Screen = 13;
                                timeron14 = resume14;
                                timeron15 = resume15;
                                timeron17 = resume17;
                                break;
                            case 1:
                                MenuScreen = 0;
                                if (Guide.IsTrialMode) {
                                    MenuScreen = 18;
                                }
                                Screen = 1;
                                timeron14 = false;
                                timeron17 = false;
                                timer14 = 0;
                                timer17 = 0;
                                Inprog = false;
                                break;
                            case 2:
                                this.Exit();
                                break;
                        }
                    }
                }
            }//end a button
            // Sign-in prompt from Purchase. Yes opens the platform sign-in dialog, and either
            // choice returns to the trial main menu.
            if ((GPS.Buttons.A == ButtonState.Pressed) && (Screen == 15) && (PGPS1.Buttons.A == ButtonState.Released)) {
                PGPS1 = GamePad.GetState(cp);
                PGPS2 = GamePad.GetState(PlayerIndex.Two);
                int temp = Menu[MenuScreen].curMenuItem;
                switch (Menu[15].curMenuItem) {
                    case 0:
                        Screen = 1;
                        MenuScreen = 18;
                        try {
                            Guide.ShowSignIn(1, true);
                        }
                        catch (Exception) {
                            //sign in request already active...
                        }

                        break;
                    case 1:
                        Screen = 1;
                        MenuScreen = 18;
                        break;
                }
            }
            // Quit confirmation, menu 16: item 0 is No and returns to the main menu, item 1 is Yes
            // and exits.
            if ((GPS.Buttons.A == ButtonState.Pressed) && (Screen == 16) && (PGPS1.Buttons.A == ButtonState.Released)) {
                PGPS1 = GamePad.GetState(cp);
                PGPS2 = GamePad.GetState(PlayerIndex.Two);
                int temp = Menu[MenuScreen].curMenuItem;
                MenuTemp = true;


                switch (temp) {
                    case 0:
                        Screen = 1;
                        MenuScreen = 0;
                        if (Guide.IsTrialMode) {
                            MenuScreen = 18;
                        }
                        break;
                    case 1:
                        this.Exit();
                        break;
                }
            }

            // Main menu. The trial and full menus differ only in where Purchase and Quit sit, so
            // the switch depends on trial mode.
            if ((GPS.Buttons.A == ButtonState.Pressed) && (Screen == 1) && (PGPS1.Buttons.A == ButtonState.Released)) {
                PGPS1 = GamePad.GetState(cp);
                PGPS2 = GamePad.GetState(PlayerIndex.Two);
                int temp = Menu[MenuScreen].curMenuItem;
                MenuTemp = true;
                if (Guide.IsTrialMode) {

                    // Trial menu 18 puts Purchase at index 4 and Quit at 5.
                    switch (temp) {
                        case 0:
                            Screen = 2;
                            MenuScreen = 8;
                            break;
                        case 1:
                            Screen = 7;
                            MenuScreen = 0;
                            if (Guide.IsTrialMode) {
                                MenuScreen = 18;
                            }
                            break;
                        case 2:
                            Screen = 9;
                            MenuScreen = 6;
                            break;
                        case 3:
                            Screen = 8;
                            MenuScreen = 0;
                            if (Guide.IsTrialMode) {
                                MenuScreen = 18;
                            }
                            break;

                        case 4:
                            Purchase();
                            break;
                        case 5:
                            Screen = 16;
                            MenuScreen = 16;
                            break;
                    }

                }
                else {

                    // Menu 0 has no Purchase item: Quit is at index 4.
                    switch (temp) {
                        case 0:
                            Screen = 2;
                            MenuScreen = 8;
                            break;
                        case 1:
                            Screen = 7;
                            MenuScreen = 0;
                            if (Guide.IsTrialMode) {
                                MenuScreen = 18;
                            }
                            break;
                        case 2:
                            Screen = 9;
                            MenuScreen = 6;
                            break;
                        case 3:
                            Screen = 8;
                            MenuScreen = 0;
                            if (Guide.IsTrialMode) {
                                MenuScreen = 18;
                            }
                            break;
                        case 4:
                            Screen = 16;
                            MenuScreen = 16;
                            break;

                    }

                }


            }
            // Board input for one player. Each new A press flips the highlighted card, and a
            // second card makes Match decide the pair. Presses are ignored while a mismatched pair
            // waits to turn back, or on a frame where Draw had to deal the deck.
            if (Screen == 5 && !issetting) {
                if (Player == 1) {
                    if (GPS.Buttons.A == ButtonState.Pressed && PGPS1.Buttons.A == ButtonState.Released && !Waiting) {
                        PGPS1 = GamePad.GetState(cp);
                        FC();
                        if (CardsFlipped == 2) {
                            // In trial mode every completed attempt is counted. The eleventh, or
                            // any attempt once trialX[0] is off, moves to the trial-ended screen
                            // and latches trialX[0] off. Match still runs for that attempt.
                            if (Guide.IsTrialMode) {

                                trialc[0]++;
                                if ((trialc[0] > 10) || (!(trialX[0]))) {
                                    Screen = 17;
                                    trialX[0] = false;
                                }

                            }
                            Match();

                        }
                    }
                }

            }
            // Runs after Match in the same frame, so the count is back to 0 before the next press.
            // t1 is computed for matches too, but it is only read while dt is set.
            if (CardsFlipped == 2) {
                CardsFlipped = 0;
                Dates2 = DateTime.Now;
                // The mismatched pair is flipped back when the wall-clock second reaches t1.
                // Seconds past 59 wrap round, so a flip at second 58 waits for second 0.
                t1 = Dates2.Second + 2;
                if (t1 > 59) {
                    t1 = t1 - 60;
                }
            }
            // Polled every frame. The pair stays face up, and A stays blocked, until the clock
            // second equals t1. Because t1 is the flip second plus 2, the wait is between one and
            // two seconds depending on where in its second the flip happened.
            if (dt) {
                Waiting = true;

                t2 = System.DateTime.Now.Second;
                if (t1 == t2) {
                    Deck[thecard[1]].Fliped = false;
                    Deck[thecard[2]].Fliped = false;
                    Waiting = false;
                    dt = false;
                }
            }
            // Clears the tints for the 12-card deck, then marks only the first live card whose box
            // touches the cursor, so at most one card is highlighted. FC, early in the next
            // Update, flips the card marked here.
            if (Levels == 1 && Screen == 5) {
                for (int i = 0; i < 12; i++) {
                    CShade[i] = Color.White;

                }
                for (int i = 0; i < 12; i++) {
                    if (Deck[i].Box.Intersects(Hands) && Deck[i].Alive) {
                        CShade[i] = Color.Tomato;
                        break;
                    }
                }
            }


            // Same highlight pass for the 20-card deck.
            if (Levels == 2 && Screen == 5) {
                for (int i = 0; i < 20; i++) {
                    CShade[i] = Color.White;

                }
                for (int i = 0; i < 20; i++) {
                    if (Deck[i].Box.Intersects(Hands) && Deck[i].Alive) {
                        CShade[i] = Color.Tomato;
                        break;
                    }
                }
            }


            // Same highlight pass for the 30-card deck.
            if (Levels == 3 && Screen == 5) {
                for (int i = 0; i < 30; i++) {
                    CShade[i] = Color.White;

                }
                for (int i = 0; i < 30; i++) {
                    if (Deck[i].Box.Intersects(Hands) && Deck[i].Alive) {
                        CShade[i] = Color.Tomato;
                        break;
                    }
                }
            }
            // Saves this frame's pad state so next frame's handlers can spot buttons that change
            // from released to pressed, or the reverse.
            PGPS1 = GamePad.GetState(cp);
            PGPS2 = GamePad.GetState(cp);
            PGPS = GamePad.GetState(cp);//test for everypad press
            base.Update(gameTime);
        }
        /// <summary>
        /// Moves the board cursor on Screen 5 and steps the menu selection on every other screen.
        /// In both cases it then updates the current menu with the gameTime saved by Draw.
        /// </summary>
        public void Thumbs() {


            GamePadState gp1 = GamePad.GetState(cp);
            int cc;
            if (Screen == 5) {
                // Each stick axis has a small-tilt band, up to 0.6, that moves 5 times Mspeed, and
                // a large-tilt band, above 0.5, that moves 15 times Mspeed. Both apply between 0.5
                // and 0.6. At Medium speed a tilt of 0.3 moves 10 pixels, a tilt of 0.55 moves 40
                // and a full tilt moves 30.
                if (gp1.ThumbSticks.Left.X < 0 && gp1.ThumbSticks.Left.X > -.6) {
                    cc = Xx - (5 * Mspeed);
                    if (cc > safezone.X) {
                        Xx = Xx - (5 * Mspeed);

                    }
                    else {
                        Xx = safezone.X;
                    }
                }
                if (gp1.ThumbSticks.Left.X < -0.5) {
                    cc = Xx - (15 * Mspeed);
                    if (cc > safezone.X) {
                        Xx = Xx - (15 * Mspeed);
                    }
                    else {
                        Xx = safezone.X;
                    }
                }
                if (gp1.ThumbSticks.Left.X > 0 && gp1.ThumbSticks.Left.X < .6) {
                    cc = Xx + (5 * Mspeed);
                    if (cc < safezone.Width) {
                        Xx = Xx + (5 * Mspeed);
                    }
                    else {
                        Xx = safezone.Width;
                    }
                }
                if (gp1.ThumbSticks.Left.X > 0.5) {
                    cc = Xx + (15 * Mspeed);
                    if (cc < safezone.Width) {
                        Xx = Xx + (15 * Mspeed);
                    }
                    else {
                        Xx = safezone.Width;
                    }
                }
                // Stick Y is positive when pushed up, while screen Y grows downward. Pulling down
                // therefore adds to Yy, clamped at safezone.Height, which is 674 here.
                if (gp1.ThumbSticks.Left.Y < 0 && gp1.ThumbSticks.Left.Y > -.6) {
                    cc = Yy + (5 * Mspeed);
                    if (cc < safezone.Height) {

                        Yy = Yy + (5 * Mspeed);
                    }
                    else {
                        Yy = safezone.Height;
                    }
                }
                if (gp1.ThumbSticks.Left.Y < -0.5) {
                    cc = Yy + (15 * Mspeed);
                    if (cc < safezone.Height) {

                        Yy = Yy + (15 * Mspeed);
                    }
                    else {
                        Yy = safezone.Height;
                    }
                }
                // Pushing up lowers Yy, clamped at safezone.Top, which is 47 here.
                if (gp1.ThumbSticks.Left.Y > 0 && gp1.ThumbSticks.Left.Y < .6) {
                    cc = Yy - (5 * Mspeed);
                    if (cc > safezone.Top) {
                        Yy = Yy - (5 * Mspeed);
                    }
                    else {
                        Yy = safezone.Top;
                    }
                }
                if (gp1.ThumbSticks.Left.Y > 0.5) {
                    cc = Yy - (15 * Mspeed);
                    if (cc > safezone.Top) {
                        Yy = Yy - (15 * Mspeed);
                    }
                    else {
                        Yy = safezone.Top;
                    }
                }
            }
            // A stick push past 0.9, or a fresh D-pad press, moves the selection by one item and
            // disarms that direction. The direction re-arms when the stick falls back past 0.1, so
            // holding the stick moves the selection only once.
            if (Screen != 5) {
                if ((gp1.ThumbSticks.Left.Y > 0.9 || (gp1.DPad.Up == ButtonState.Pressed && PGPS1.DPad.Up == ButtonState.Released)) && menuUp) {
                    PGPS1 = gp1;
                    Menu[MenuScreen].selectPrev();
                    menuUp = false;
                }
                else {
                    if (gp1.ThumbSticks.Left.Y < 0.1)                    {
                        menuUp = true;
                    }
                }
                if ((gp1.ThumbSticks.Left.Y < -0.9 || (gp1.DPad.Down == ButtonState.Pressed && PGPS1.DPad.Down == ButtonState.Released)) && menuDown) {
                    Menu[MenuScreen].selectNext();
                    menuDown = false;
                }
                else {
                    if (gp1.ThumbSticks.Left.Y > -0.1)                    {
                        menuDown = true;
                    }
                }

            }   

            Menu[MenuScreen].update(GT);
        } //thumbs method
        /// <summary>
        /// Starts a purchase for pad cp. With nobody signed in, it opens the sign-in dialog and
        /// returns. A Live account allowed to buy content gets the marketplace. Otherwise it shows
        /// the sign-in prompt screen. If the game is no longer a trial afterwards, the full main
        /// menu is selected.
        /// </summary>
        public void Purchase() {
            PGPS = GamePad.GetState(cp);
            if (Gamer.SignedInGamers[cp] == null) {
                try { Guide.ShowSignIn(1, true); }
                catch (Exception) {
                    //sign in request already active...
                }
                return;
            }
            if ((Gamer.SignedInGamers[cp].IsSignedInToLive) && (Gamer.SignedInGamers[cp].Privileges.AllowPurchaseContent)) {


                try {
                    Guide.ShowMarketplace(cp);

                }
                catch (Exception) {
                }
            }//end signed in test
            else {
                Screen = 15;
                MenuScreen = 15;
            }
            if (!Guide.IsTrialMode) {
                MenuScreen = 0;
            }
        } //purchase method
        /// <summary>
        /// Picks one of twenty back textures, art1 to art20, with a time-seeded Random. It is
        /// called once per deal, so every card in a deck shares the same back.
        /// </summary>
        public String CardBack() {
            System.Random randomno = new Random();
            int no = randomno.Next(20);
            return "art" + (no + 1);
        }
        /// <summary>
        /// Returns a face number from 1 to 6, 1 to 10 or 1 to 15 for Levels 1, 2 or 3. The number
        /// indexes the dealt count and completes the picture's asset name. It uses the same
        /// time-based seeding as Pick, stepping Seed by 75.
        /// </summary>
        public int CardFront() {
            System.DateTime now = DateTime.Now;
            int minute = now.Minute;
            int second = now.Second;
            int hour = now.Hour;
            System.Random randomno = new Random(((minute * second) + (hour - (second * Seed))) + second);
            Seed += 75;
            int p = 0;
            if (Levels == 1) {
                p = randomno.Next(6);
            }
            if (Levels == 2) {
                p = randomno.Next(10);
            }
            if (Levels == 3) {
                p = randomno.Next(15);

            }
            return p + 1;
        }
        /// <summary>
        /// Turns alternates between 1 and 2 on every call. Ans only decides whether the count for
        /// the current turn is raised first.
        /// </summary>
        public void Muti(Boolean Ans) {
            if (Ans) {
                PC[Turns]++;
                Turns++;
                if (Turns == 3) {
                    Turns = 1;
                }

            }
            else {
                Turns++;
                if (Turns == 3) {
                    Turns = 1;
                }
            }
        }
        /// <summary>
        /// Compares the two chosen cards' front textures by reference. ContentManager returns its
        /// cached Texture2D for a repeated asset name, so two cards dealt the same face hold the
        /// same object and compare equal.
        /// </summary>
        public void Match() {
            // voice is 0 to 14. Match sounds sit at Sound[0..14] and miss sounds at Sound[15..29].
            int voice = Pick(15);
            if (Deck[thecard[1]].Front == Deck[thecard[2]].Front) {

                // A match clears dt, so the pair stays face up and the flip-back check never runs
                // for it.
                dt = false;
                // Reaching PairsInDeck (6, 10 or 15, set by Sone, Stwo and Sthree) ends the board
                // and shows the New Game menu.
                PairsFound++;
                if (PairsFound == PairsInDeck) {
                    // Board cleared: plays the finish sound and shows Screen 6 with the New Game
                    // menu. PairsFound is reset ready for the next deal.
                    Sound[30].Play();
                    MenuScreen = 2;
                    Screen = 6;

                    PairsFound = 0;
                    if (gamer != null) {
                        if (gamer.IsSignedInToLive)
                            gamer.Presence.PresenceMode = GamerPresenceMode.InGameStore;
                    }
                }
                else {
                    Sound[voice].Play();

                }
            }
            else {
                // Mismatch: a random miss sound plays, and dt together with Waiting hold the pair
                // face up until the timed flip-back in Update.
                dt = true;
                Sound[voice + 15].Play();
                Waiting = true;
            }
        } // end of matching cards

        /// <summary>
        /// Flips the highlighted face-down card, raises CardsFlipped and records the card's index
        /// in thecard at that count. Update highlights at most one live card, so one press flips at
        /// most one card. Pressing on a face-up card or on empty space does nothing.
        /// </summary>
        public void FC() {
            switch (Levels) {
                case 1:
                    for (int i = 0; i < 12; i++) {
                        if (CShade[i] == Color.Tomato && !Deck[i].Fliped) {
                            CardsFlipped++;
                            if (CardsFlipped > 2) {
                                CardsFlipped = 0;
                                for (int h = 0; h < 20; h++) {
                                    Deck[h].Fliped = false;
                                    PairsFound++;
                                }

                            }


                            Deck[i].Fliped = true;
                            thecard[(CardsFlipped)] = i;
                        }
                    }
                    break;

                case 2:
                    for (int i = 0; i < 20; i++) {
                        if (CShade[i] == Color.Tomato && !Deck[i].Fliped) {
                            CardsFlipped++;
                            if (CardsFlipped > 2) {
                                CardsFlipped = 0;
                                for (int h = 0; h < 20; h++) {
                                    Deck[h].Fliped = false;
                                    PairsFound++;
                                }

                            }


                            Deck[i].Fliped = true;
                            thecard[(CardsFlipped)] = i;
                        }
                    }
                    break;
                case 3:
                    for (int i = 0; i < 30; i++) {
                        if (CShade[i] == Color.Tomato && !Deck[i].Fliped) {
                            CardsFlipped++;
                            if (CardsFlipped > 2) {
                                CardsFlipped = 0;
                                for (int h = 0; h < 30; h++) {
                                    Deck[h].Fliped = false;
                                    PairsFound++;
                                }

                            }


                            Deck[i].Fliped = true;
                            thecard[(CardsFlipped)] = i;
                        }
                    }
                    break;
            }
        } // end of Flipping cards

        /// <summary>
        /// Deals the 12-card easy board: three rows of four, six faces each used twice, one shared
        /// back and one picture theme.
        /// </summary>
        public void Sone() {
            Levels = 1;
            PairsInDeck = 6;
            String tempstr = CardBack();
            Deck = new Cards[12];

            int c = 1;
            int d = 1;
            int f = 0;
            int fc;
            // dealt[face] counts how often a face has been dealt. A face is accepted only while its
            // count is under 2, so every face appears exactly twice. Twelve cards and six faces
            // fill it exactly, which lets the retry loop finish.
            uint[] dealt = new uint[7];
            int theme = Picks(6);
            for (int i = 1; i < 4; i++) {
                for (int v = 1; v < 5; v++) {
                    // Columns sit at x = 250, 400, 550 and 700, rows at y = 190, 330 and 470, from
                    // c*150 + 100 and d*140 + 50.
                    Deck[f] = new Cards(Content.Load<Texture2D>("Art\\" + tempstr), (c * 150) + 100, (d * 140) + 50);
                    c++;
                    Boolean b = false;
                    do {
                        // The last cards can need many tries, since only one face may still have
                        // room. Each try reseeds from the clock and the advancing Seed.
                        fc = CardFront();
                        if (dealt[fc] < 2) {
                            b = true;
                            dealt[fc]++;
                        }
                    } while (!(b));
                    // theme picks one of six picture sets for the whole deck. Each front asset
                    // name is the theme prefix followed by the face number.
                    switch (theme) {
                        case 0:
                            Deck[f].Front = Content.Load<Texture2D>("Art\\space" + fc);
                            break;
                        case 1:
                            Deck[f].Front = Content.Load<Texture2D>("Art\\xmas" + fc);
                            break;
                        case 2:
                            Deck[f].Front = Content.Load<Texture2D>("Art\\pres" + fc);
                            break;
                        case 3:
                            Deck[f].Front = Content.Load<Texture2D>("Art\\fish" + fc);
                            break;
                        case 4:
                            Deck[f].Front = Content.Load<Texture2D>("Art\\butt" + fc);
                            break;
                        case 5:
                            Deck[f].Front = Content.Load<Texture2D>("Art\\flower" + fc);
                            break;
                    }
                    f++;
                }
                d++;
                c = 1;
            }
        } //method Sone method

        /// <summary>
        /// Deals the 20-card medium board: four rows of five, ten faces each used twice, following
        /// the same scheme as Sone.
        /// </summary>
        public void Stwo() {
            Levels = 2;
            PairsInDeck = 10;
            String tempstr = CardBack();
            Deck = new Cards[20];
            int c = 1;
            int d = 1;
            int f = 0;
            int fc;
            // Faces run from 1 to 10, so eleven counters let each face number index its own slot.
            uint[] dealt = new uint[11];
            Boolean b;
            int theme = Picks(6);
            for (int i = 1; i < 5; i++) {
                for (int v = 1; v < 6; v++) {
                    // Columns at x = 160 to 800 in steps of 160, rows at y = 130 to 520 in steps
                    // of 130.
                    Deck[f] = new Cards(Content.Load<Texture2D>("Art\\" + tempstr), c * 160, d * 130);
                    c++;
                    b = false;
                    do {
                        fc = CardFront();
                        if (dealt[fc] < 2)
                        {
                            b = true;
                            dealt[fc]++;
                        }
                    } while (!(b));
                    switch (theme) {
                        case 0:
                            Deck[f].Front = Content.Load<Texture2D>("Art\\space" + fc);
                            break;
                        case 1:
                            Deck[f].Front = Content.Load<Texture2D>("Art\\xmas" + fc);
                            break;
                        case 2:
                            Deck[f].Front = Content.Load<Texture2D>("Art\\pres" + fc);
                            break;
                        case 3:
                            Deck[f].Front = Content.Load<Texture2D>("Art\\fish" + fc);
                            break;
                        case 4:
                            Deck[f].Front = Content.Load<Texture2D>("Art\\butt" + fc);
                            break;
                        case 5:
                            Deck[f].Front = Content.Load<Texture2D>("Art\\flower" + fc);
                            break;
                    }
                    f++;
                }
                d++;
                c = 1;
            }
        }//method Stwo method
        /// <summary>
        /// Deals the 30-card hard board: five rows of six, fifteen faces each used twice. Here c
        /// advances after the face is chosen, which gives the same positions.
        /// </summary>
        public void Sthree() {
            Levels = 3;
            PairsInDeck = 15;
            String tempstr = CardBack();
            Deck = new Cards[30];
            int c = 1;
            int d = 1;
            int f = 0;
            int fc;
            uint[] dealt = new uint[31];
            Boolean b;
            int theme = Picks(6);
            for (int i = 1; i < 6; i++) {
                for (int v = 1; v < 7; v++) {
                    // Columns at x = 205 to 730 in steps of 105, rows at y = 60 to 620 in steps of
                    // 140.
                    Deck[f] = new Cards(Content.Load<Texture2D>("Art\\" + tempstr), (c * 105) + 100, (d * 140) - 80);

                    b = false;
                    do {
                        fc = CardFront();
                        if (dealt[fc] < 2)
                        {
                            b = true;
                            dealt[fc]++;
                        }
                    } while (!(b));
                    switch (theme) {
                        case 0:
                            Deck[f].Front = Content.Load<Texture2D>("Art\\space" + fc);
                            break;
                        case 1:
                            Deck[f].Front = Content.Load<Texture2D>("Art\\xmas" + fc);
                            break;
                        case 2:
                            Deck[f].Front = Content.Load<Texture2D>("Art\\pres" + fc);
                            break;
                        case 3:
                            Deck[f].Front = Content.Load<Texture2D>("Art\\fish" + fc);
                            break;
                        case 4:
                            Deck[f].Front = Content.Load<Texture2D>("Art\\butt" + fc);
                            break;
                        case 5:
                            Deck[f].Front = Content.Load<Texture2D>("Art\\flower" + fc);
                            break;
                    }
                    c++;
                    f++;
                }

                d++;
                c = 1;
            }
        }//method Sthree
        /// <summary>
        /// Jumps to the main menu screen without changing MenuScreen.
        /// </summary>
        public void Intro() {
            Screen = 1;
        }//end of intro method
        /// <summary>
        /// Returns 0 to Amount - 1 from a Random seeded by the time of day and Seed, then adds 150
        /// to Seed. At 10:20:30 with Seed 15 the seed is (20*30) + (10 - 30*15) + 30 = 190. It
        /// chooses Follow Me colours with Amount 4 and board sounds with Amount 15.
        /// </summary>
        public int Pick(int Amount) {
            DateTime now = DateTime.Now;
            int minute = now.Minute;
            int second = now.Second;
            int hour = now.Hour;
            System.Random randomno = new Random(((minute * second) + (hour - (second * Seed))) + second);
            Seed += 150;
            return randomno.Next(Amount);
        } // Pick randome number
        /// <summary>
        /// Prepares a Number Scene round. It deals fifteen numbers, applies the trial cut-off, sets
        /// the display time, resets the blink and timer counts, precomputes the answers and shows
        /// Screen 13. timer12's countdown must already be armed by the caller for play to begin.
        /// </summary>
        public void ssetup(int round) {
            // One loop per group, so each screen position gets values from its own ram.Pick
            // arguments.
            for (int i = 0; i <= 2; i++) {
                numlist[i] = ram.Pick(10);
            }
            for (int i = 3; i <= 5; i++) {
                numlist[i] = ram.Pick(99, 20);
            }
            for (int i = 6; i <= 8; i++) {
                numlist[i] = ram.Pick(10);
            }
            for (int i = 9; i <= 11; i++) {
                numlist[i] = ram.Pick(20, 10);
            }
            for (int i = 12; i <= 14; i++) {
                numlist[i] = ram.Pick(1000);
            }
            // In trial mode only two rounds play. Preparing round index 2, or any round once
            // trialX[2] is off, moves to the trial-ended screen, stops every Number Scene timer
            // and clears the round state.
            if (Guide.IsTrialMode) {
                if ((nrounds > 1) || (!(trialX[2]))) {

                    Screen = 17;
                    trialX[2] = false;
                    timeron14 = false;
                    timeron15 = false;
                    timeron17 = false;
                    timer14 = 0;
                    timer15 = 0;
                    timer17 = 0;
                    ndelay = 0;
                    Inprog = false;
                    nwasans = false;
                    nrounds = 0;

                }
            }

            // Display time drops 5 seconds per round from 60, 50 or 40 seconds by difficulty. At
            // difficulty 2, round index 1 gives interval14 = 45000 ms and a clock starting at 45.
            switch (Levels) {
                case 1:
                    interval14 = 60000 - (5000 * nrounds);
                    ntimer = 60 - (5 * nrounds);
                    break;
                case 2:
                    interval14 = 50000 - (5000 * nrounds);
                    ntimer = 50 - (5 * nrounds);
                    break;
                case 3:
                    interval14 = 40000 - (5000 * nrounds);
                    ntimer = 40 - (5 * nrounds);
                    break;
            }
            // Each round starts with the clock steady and visible; the blink only starts again at
            // five seconds left.
            timeron18 = false;
            nvis = true;
            timer14 = 0;
            timer15 = 0;
            answer();
            // When the trial cut-off above has fired, Screen stays on the trial-ended screen.
            if ((trialX[2]) || (!(Guide.IsTrialMode))) {
                Screen = 13;
            }
        }

        /// <summary>
        /// Writes the expected replies for all fifty questions. For a top row of 3, 7 and 5,
        /// answers 0 to 7 become "3", "7", "5", "3", "7", "4", "10" and "15". Each later group of
        /// three fills the next block of eight the same way.
        /// </summary>
        public void answer() {
            nanswer[0] = numlist[0] + "";
            nanswer[1] = numlist[1] + "";
            nanswer[2] = numlist[2] + "";

            int lowest = numlist[0];
            for (int i = 1; i <= 2; i++) {
                if (numlist[i] < lowest) {
                    lowest = numlist[i];
                }
            }
            nanswer[3] = lowest + "";

            int highest = numlist[0];
            for (int i = 1; i <= 2; i++) {
                if (numlist[i] > highest) {
                    highest = numlist[i];
                }
            }
            nanswer[4] = highest + "";
            int h = highest - lowest;
            nanswer[5] = h + "";
            h = highest + lowest;
            nanswer[6] = h + "";
            h = numlist[0] + numlist[1] + numlist[2];
            nanswer[7] = h + "";

            nanswer[8] = numlist[3] + "";
            nanswer[9] = numlist[4] + "";
            nanswer[10] = numlist[5] + "";

            lowest = numlist[3];
            for (int i = 4; i <= 5; i++) {
                if (numlist[i] < lowest) {
                    lowest = numlist[i];
                }
            }
            nanswer[11] = lowest + "";

            highest = numlist[3];
            for (int i = 4; i <= 5; i++) {
                if (numlist[i] > highest) {
                    highest = numlist[i];
                }
            }
            nanswer[12] = highest + "";
            h = highest - lowest;
            nanswer[13] = h + "";
            h = highest + lowest;
            nanswer[14] = h + "";
            h = numlist[3] + numlist[4] + numlist[5];
            nanswer[15] = h + "";

            nanswer[16] = numlist[6] + "";
            nanswer[17] = numlist[7] + "";
            nanswer[18] = numlist[8] + "";

            lowest = numlist[6];
            for (int i = 7; i <= 8; i++) {
                if (numlist[i] < lowest) {
                    lowest = numlist[i];
                }
            }
            nanswer[19] = lowest + "";

            highest = numlist[6];
            for (int i = 7; i <= 8; i++) {
                if (numlist[i] > highest) {
                    highest = numlist[i];
                }
            }
            nanswer[20] = highest + "";
            h = highest - lowest;
            nanswer[21] = h + "";
            h = highest + lowest;
            nanswer[22] = h + "";
            h = numlist[6] + numlist[7] + numlist[8];
            nanswer[23] = h + "";

            nanswer[24] = numlist[9] + "";
            nanswer[25] = numlist[10] + "";
            nanswer[26] = numlist[11] + "";

            lowest = numlist[9];
            for (int i = 10; i <= 11; i++) {
                if (numlist[i] < lowest) {
                    lowest = numlist[i];
                }
            }
            nanswer[27] = lowest + "";

            highest = numlist[9];
            for (int i = 10; i <= 11; i++) {
                if (numlist[i] > highest) {
                    highest = numlist[i];
                }
            }
            nanswer[28] = highest + "";
            h = highest - lowest;
            nanswer[29] = h + "";
            h = highest + lowest;
            nanswer[30] = h + "";
            h = numlist[9] + numlist[10] + numlist[11];
            nanswer[31] = h + "";

            nanswer[32] = numlist[12] + "";
            nanswer[33] = numlist[13] + "";
            nanswer[34] = numlist[14] + "";

            lowest = numlist[12];
            for (int i = 13; i <= 14; i++) {
                if (numlist[i] < lowest) {
                    lowest = numlist[i];
                }
            }
            nanswer[35] = lowest + "";

            highest = numlist[12];
            for (int i = 13; i <= 14; i++) {
                if (numlist[i] > highest) {
                    highest = numlist[i];
                }
            }
            nanswer[36] = highest + "";
            h = highest - lowest;
            nanswer[37] = h + "";
            h = highest + lowest;
            nanswer[38] = h + "";
            h = numlist[12] + numlist[13] + numlist[14];
            nanswer[39] = h + "";

            // Centre values by colour: 12 is drawn red, 13 blue and 14 green.
            nanswer[40] = numlist[12] + "";
            nanswer[41] = numlist[13] + "";
            nanswer[42] = numlist[14] + "";

            // Lowest and highest across all fifteen values feed answers 43 to 46.
            lowest = numlist[0];
            for (int i = 1; i <= 14; i++) {
                if (numlist[i] < lowest) {
                    lowest = numlist[i];
                }
            }
            nanswer[43] = lowest + "";

            highest = numlist[0];
            for (int i = 1; i <= 14; i++) {
                if (numlist[i] > highest) {
                    highest = numlist[i];
                }
            }
            nanswer[44] = highest + "";
            h = highest - lowest;
            nanswer[45] = h + "";
            h = highest + lowest;
            nanswer[46] = h + "";

            // Colour sums: 47 is blue plus red, 48 blue plus green, 49 red plus green.
            h = numlist[13] + numlist[12];
            nanswer[47] = h + "";

            h = numlist[13] + numlist[14];
            nanswer[48] = h + "";

            h = numlist[12] + numlist[14];
            nanswer[49] = h + "";

        }
        /// <summary>
        /// Opens the on-screen keyboard with a question not yet used this round. It does nothing
        /// while a prompt is pending or the Guide is open. Away from Screen 13 it instead shuts
        /// down the Number Scene timers and counters and clears trialX[2]; a trial cut-off stops
        /// the question loop this way.
        /// </summary>
        public void ask() {
            if (Screen == 13) {

                if ((kbresults == null) && !(Guide.IsVisible)) {


                    Boolean unasked;

                    // Redraws until the index matches none of slots 0 to ncount of nguess. The
                    // chosen index is then stored at slot ncount.
                    do {
                        unasked = true;
                        ncq = ram.Pick(50);
                        for (int i = 0; i <= ncount; i++) {
                            if (ncq == nguess[i]) {
                                unasked = false;
                            }
                        }
                    } while (!(unasked));
                    nguess[ncount] = ncq;
                    // Returns at once. The typed text arrives later, when timer15's checkask sees
                    // the prompt completed.
                    try { kbresults = Guide.BeginShowKeyboardInput(cp, "Memory Freak", this.nquestion[ncq], "", null, null); }
                    catch (Exception) {
                        //keyboard request already active...
                    }
                    ndelay = 0;


                }
            }
            else {
                trialX[2] = false;
                timeron14 = false;
                timeron15 = false;
                timeron17 = false;
                timer14 = 0;
                timer15 = 0;
                timer17 = 0;
                ndelay = 0;
                Inprog = false;
                nwasans = false;
                nrounds = 0;

            }

        }
        /// <summary>
        /// Same as ask, but the prompt text starts with nfeedback[feed], telling the player how the
        /// last answer went.
        /// </summary>
        public void ask(int feed) {
            if (Screen == 13) {

                if ((kbresults == null) && !(Guide.IsVisible)) {


                    Boolean unasked;

                    do {
                        unasked = true;
                        ncq = ram.Pick(50);
                        for (int i = 0; i <= ncount; i++) {
                            if (ncq == nguess[i]) {
                                unasked = false;
                            }
                        }
                    } while (!(unasked));
                    nguess[ncount] = ncq;
                    ndelay = 0;
                    try { kbresults = Guide.BeginShowKeyboardInput(cp, "Memory Freak", this.nfeedback[feed] + ", " + this.nquestion[ncq], "", null, null); }
                    catch (Exception) {
                        //keyboard request already active...
                    }
                }
            }
            else {
                trialX[2] = false;
                timeron14 = false;
                timeron15 = false;
                timeron17 = false;
                timer14 = 0;
                timer15 = 0;
                timer17 = 0;
                ndelay = 0;
                Inprog = false;
                nwasans = false;
                nrounds = 0;
            }

        }
        /// <summary>
        /// Collects the typed text once the prompt completes, flags nwasans for Update to mark, and
        /// clears kbresults so the next prompt can open. A cancelled prompt yields null, which
        /// never equals an answer string and so is marked wrong.
        /// </summary>
        public void checkask() {
            if (kbresults != null && kbresults.IsCompleted) {
                try { ninput = Guide.EndShowKeyboardInput(kbresults); }
                catch (Exception) {
                }

                nwasans = true;
                kbresults = null;

            }
            // While the Guide is on screen, ndelay stays at 0, so timer15 does not re-ask over an
            // open prompt.
            if (Guide.IsVisible) ndelay = 0;
        }


        /// <summary>
        /// Draws the view chosen by Screen. Screen 5 draws the board and then the hand in a second
        /// batch on top. Draw also changes state: it starts the title animation, saves gameTime in
        /// GT, deals the board if the second card has no front, sets presence modes, and starts or
        /// stops the Follow Me tones.
        /// </summary>
        protected override void Draw(GameTime gameTime) {
            // Splash: the current animation frame over a black-tinted backdrop, plus the studio
            // text.
            if (Screen == 100) {
                spriteBatch.Begin();
                spriteBatch.Draw(bg, viewportRect, Color.Black);
                spriteBatch.Draw(Rec[recc], rec, Color.White);
                spriteBatch.DrawString(Large, "Bluebird Games", new Vector2((graphics.GraphicsDevice.Viewport.Width / 3), (graphics.GraphicsDevice.Viewport.Height / 5)), Color.LightBlue);
                spriteBatch.DrawString(Splash, "\"Logic That Makes Sense\"", new Vector2((graphics.GraphicsDevice.Viewport.Width / 2) - 120, (graphics.GraphicsDevice.Viewport.Height / 4) + 10), Color.LightBlue);
                spriteBatch.DrawString(Splash, "WWW.BLUEBIRD.EXAMPLE", new Vector2((graphics.GraphicsDevice.Viewport.Width / 2) - 120, (graphics.GraphicsDevice.Viewport.Height / 5) * 4), Color.LightBlue);

                spriteBatch.End();
            }
            // Turning timer5 on here makes the logo animate from the first title frame drawn.
            if (Screen == 0) {
                timeron5 = true;
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                spriteBatch.Draw(Logo[puff], safezone, Color.White);
                if (blinky) {
                    spriteBatch.DrawString(Large, "PRESS START", new Vector2((safezone.Width / 2) + (safezone.Height / 5), (safezone.Height / 2) + (safezone.Height / 10)), Color.LimeGreen);
                }
                GT = gameTime;
                spriteBatch.End();
                
            }
            // Menu screens: logo backdrop, the current menu, and a trial notice while in trial
            // mode.
            if (Screen == 1 || Screen == 2 || Screen == 3) {
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                spriteBatch.Draw(Logo[0], safezone, Color.White);
                Menu[MenuScreen].Draw(spriteBatch);
                if (Guide.IsTrialMode) {
                    spriteBatch.DrawString(Splash, "Trial Mode / Press Back to Purchase", new Vector2((safezone.Width / 2) + (safezone.Height / 5), (safezone.Height / 2) + (safezone.Height / 10)), Color.LimeGreen);
                }
                GT = gameTime;
                spriteBatch.End();
                if (gamer != null) {
                    if (gamer.IsSignedInToLive) {
                        gamer.Presence.PresenceMode = GamerPresenceMode.AtMenu;
                    }
                }

            }
            // Board cleared: the New Game menu is drawn over the logo backdrop.
            if (Screen == 6) {
                if (gamer != null) {
                    if (gamer.IsSignedInToLive)
                        gamer.Presence.PresenceMode = GamerPresenceMode.InGameStore;
                }
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                spriteBatch.Draw(Logo[0], safezone, Color.White);
                Menu[MenuScreen].Draw(spriteBatch);
                GT = gameTime;
                Menu[4].Draw(spriteBatch);
                spriteBatch.End();

            }

            // Help page chosen by helpc, which timer20 cycles.
            if (Screen == 7) {
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                spriteBatch.Draw(xbox[helpc], safezone, Color.White);
                spriteBatch.DrawString(SFont, "Press B... To Exit", new Vector2((graphics.GraphicsDevice.Viewport.Width / 10), (graphics.GraphicsDevice.Viewport.Height / 4) + 475), Color.Black);
                spriteBatch.End();
            }

            // Credits pages chosen by swap, which A advances.
            if (Screen == 8) {
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                spriteBatch.Draw(backgroundTexture, safezone, Color.White);
                switch (swap) {


                    case 0:
                        spriteBatch.DrawString(Splash, "Bluebird Games' MEMORY FREAK:  WWW.BLUEBIRD.EXAMPLE", new Vector2((graphics.GraphicsDevice.Viewport.Width / 10), (graphics.GraphicsDevice.Viewport.Height / 4)), Color.LimeGreen);

                        spriteBatch.DrawString(Splash, "Questions?  Comments?:  CONTACT@BLUEBIRD.EXAMPLE", new Vector2((graphics.GraphicsDevice.Viewport.Width / 10), (graphics.GraphicsDevice.Viewport.Height / 4 + 45)), Color.LimeGreen);
                        spriteBatch.DrawString(Splash, "Logo was designed by and photographs are under a licensing agreement", new Vector2((graphics.GraphicsDevice.Viewport.Width / 10), (graphics.GraphicsDevice.Viewport.Height / 4 + 135)), Color.LimeGreen);
                        spriteBatch.DrawString(Splash, "with lenswork.example", new Vector2((graphics.GraphicsDevice.Viewport.Width / 10), (graphics.GraphicsDevice.Viewport.Height / 4 + 170)), Color.LimeGreen);
                        spriteBatch.DrawString(Splash, "Special thanks to the App Hub community and all of their input", new Vector2((graphics.GraphicsDevice.Viewport.Width / 10), (graphics.GraphicsDevice.Viewport.Height / 4 + 205)), Color.LimeGreen);
                        spriteBatch.DrawString(SFont, "Press A... Next Page", new Vector2((graphics.GraphicsDevice.Viewport.Width / 10), (graphics.GraphicsDevice.Viewport.Height / 4 + 475)), Color.Black);
                        break;
                    case 1:
                        spriteBatch.Draw(ads, safezone, Color.White);
                        spriteBatch.DrawString(SFont, "Currently in the Market Place... Picture Puzzle", new Vector2((graphics.GraphicsDevice.Viewport.Width / 10), (graphics.GraphicsDevice.Viewport.Height / 10)), Color.White);

                        spriteBatch.DrawString(SFont, "Press A... Next Page", new Vector2((graphics.GraphicsDevice.Viewport.Width / 10), (graphics.GraphicsDevice.Viewport.Height / 4 + 475)), Color.White);
                        break;
                    case 2:
                        spriteBatch.Draw(ads2, safezone, Color.White);
                        spriteBatch.DrawString(SFont, "Coming Soon... Zombie Underworld", new Vector2((graphics.GraphicsDevice.Viewport.Width / 10), (graphics.GraphicsDevice.Viewport.Height / 10)), Color.Red);

                        spriteBatch.DrawString(SFont, "Press A... Next Page", new Vector2((graphics.GraphicsDevice.Viewport.Width / 10), (graphics.GraphicsDevice.Viewport.Height / 4 + 475)), Color.Red);
                        break;
                }
                spriteBatch.End();
            }

            if (Screen == 9) {
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                spriteBatch.Draw(Logo[0], safezone, Color.White);
                Menu[MenuScreen].Draw(spriteBatch);
                spriteBatch.End();
            }
            if (Screen == 10) {
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                spriteBatch.Draw(Logo[0], safezone, Color.White);
                Menu[MenuScreen].Draw(spriteBatch);
                GT = gameTime;
                spriteBatch.End();
            }
            // Board: face-down cards are drawn with their CShade tint, so the card under the
            // cursor shows Tomato, and face-up cards with their front in white.
            if (Screen == 5) {
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                spriteBatch.Draw(backgroundTexture, safezone, Color.White);
                switch (Levels) {
                    case 1:
                        // If the second card has no front yet, this frame deals the deck and sets
                        // issetting, so Update ignores A until a frame draws a dealt board.
                        if (Deck[1].Front == null) {
                            if (gamer != null) {
                                if (gamer.IsSignedInToLive) {
                                    gamer.Presence.PresenceMode = GamerPresenceMode.DifficultyEasy;
                                }
                            }
                            Sone();
                            issetting = true;
                        }
                        else {
                            issetting = false;

                        }
                        for (int i = 0; i < 12; i++) {
                            if (!Deck[i].Fliped) {
                                spriteBatch.Draw(Deck[i].Back, Deck[i].Box, CShade[i]);

                            }
                            else {
                                spriteBatch.Draw(Deck[i].Front, Deck[i].Box, Color.White);
                            }
                        }
                        break;
                    case 2:
                        if (Deck[1].Front == null) {
                            if (gamer != null) {
                                if (gamer.IsSignedInToLive) {
                                    gamer.Presence.PresenceMode = GamerPresenceMode.DifficultyMedium;
                                }
                            }
                            Stwo();
                            issetting = true;
                            spriteBatch.DrawString(SB, "Loading...", new Vector2(graphics.GraphicsDevice.Viewport.Width / 2, (graphics.GraphicsDevice.Viewport.Width / 2)), Color.Green);
                        }
                        else {
                            issetting = false;

                        }
                        for (int i = 0; i < 20; i++) {
                            if (!Deck[i].Fliped) {
                                spriteBatch.Draw(Deck[i].Back, Deck[i].Box, CShade[i]);

                            }
                            else {
                                spriteBatch.Draw(Deck[i].Front, Deck[i].Box, Color.White);
                            }
                        }
                        break;
                    case 3:
                        if (Deck[1].Front == null) {
                            if (gamer != null) {
                                if (gamer.IsSignedInToLive) {
                                    gamer.Presence.PresenceMode = GamerPresenceMode.DifficultyHard;
                                }
                            }
                            Sthree();
                            issetting = true;
                            spriteBatch.DrawString(SB, "Loading...", new Vector2(graphics.GraphicsDevice.Viewport.Width / 2, (graphics.GraphicsDevice.Viewport.Width / 2)), Color.Green);
                        }
                        else {
                            issetting = false;

                        }
                        for (int i = 0; i < 30; i++) {
                            if (!Deck[i].Fliped) {
                                spriteBatch.Draw(Deck[i].Back, Deck[i].Box, CShade[i]);

                            }
                            else {
                                spriteBatch.Draw(Deck[i].Front, Deck[i].Box, Color.White);
                            }
                        }
                        break;

                }
                spriteBatch.End();
            }
            // The hand is drawn in its own batch after the board, so it appears above the cards.
            if (Screen == 5) {
                spriteBatch.Begin();
                spriteBatch.Draw(Hand, Hands, Color.White);
                spriteBatch.End();

            }
            // Follow Me: score and level, then each lit button with its tone. A tone plays while
            // its button is lit and stops on the first frame it is dark.
            if (Screen == 11) {


                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                spriteBatch.Draw(backgroundTexture, safezone, Color.White);
                spriteBatch.DrawString(Splash, "Score:     " + score, new Vector2((safezone.Width / 7), (safezone.Height / 7)), Color.Black);
                spriteBatch.DrawString(Splash, "Level:     " + Levels, new Vector2((safezone.Width / 7), (safezone.Height / 7) + 35), Color.Black);
                spriteBatch.End();
                if (butVis[0]) {
                    spriteBatch.Begin();
                    spriteBatch.Draw(butPic[0], butBox[0], Color.White);
                    SoundI[31].Play();
                    spriteBatch.End();
                }
                else {
                    SoundI[31].Stop();
                }
                if (butVis[1]) {
                    spriteBatch.Begin();
                    spriteBatch.Draw(butPic[1], butBox[1], Color.White);
                    SoundI[32].Play();
                    spriteBatch.End();
                }
                else {
                    SoundI[32].Stop();
                }
                if (butVis[2]) {
                    spriteBatch.Begin();
                    spriteBatch.Draw(butPic[2], butBox[2], Color.White);
                    SoundI[33].Play();
                    spriteBatch.End();
                }
                else {
                    SoundI[33].Stop();
                }
                if (butVis[3]) {
                    spriteBatch.Begin();
                    spriteBatch.Draw(butPic[3], butBox[3], Color.White);
                    SoundI[34].Play();
                    spriteBatch.End();
                }
                else {
                    SoundI[34].Stop();
                }
                // Countdown text while timer6 runs.
                if (t1c) {

                    spriteBatch.Begin();
                    spriteBatch.DrawString(Splash, t1b, new Vector2(((graphics.GraphicsDevice.Viewport.Width) - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2)), Color.Black);
                    spriteBatch.End();
                }
            }
            // Follow Me result, with the new-best line when Endgame set ishs.
            if (Screen == 12) {
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                spriteBatch.Draw(backgroundTexture, safezone, Color.White);
                spriteBatch.DrawString(Splash, "Oops, good try!! Your score is " + score, new Vector2((graphics.GraphicsDevice.Viewport.Width - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2)), Color.Black);
                if (ishs) {
                    spriteBatch.DrawString(Splash, "Congratulations, you have the New high score!!!", new Vector2((graphics.GraphicsDevice.Viewport.Width - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2) + 35), Color.Black);
                }
                spriteBatch.End();
            }

            // Number Scene. During the countdown only t1b shows. Afterwards the score and clock
            // show, the clock steady until it drops below 10 and then red and blinking with nvis.
            if (Screen == 13) {
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                spriteBatch.Draw(ns, safezone, Color.White);
                if (t1c2) {

                    spriteBatch.DrawString(LB, t1b, new Vector2(((graphics.GraphicsDevice.Viewport.Width) - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2)), Color.Red);
                }
                else {

                    spriteBatch.DrawString(Large, "Score: " + nscore, new Vector2(((graphics.GraphicsDevice.Viewport.Width) - 220) / 5, (graphics.GraphicsDevice.Viewport.Height / 13)), Color.BurlyWood);
                    if (ntimer > 9) {
                        spriteBatch.DrawString(Large, "Time: " + ntimer, new Vector2(((graphics.GraphicsDevice.Viewport.Width) - 220) / 5, (graphics.GraphicsDevice.Viewport.Height / 13) + 40), Color.BurlyWood);
                    }
                    else {
                        if (nvis) {
                            spriteBatch.DrawString(Large, "Time: " + ntimer, new Vector2(((graphics.GraphicsDevice.Viewport.Width) - 220) / 5, (graphics.GraphicsDevice.Viewport.Height / 13) + 40), Color.Red);
                        }
                    }
                    // Numbers show only during the display phase. Once timer14 sets nproc they
                    // vanish for the questions.
                    if (!nproc) {
                        spriteBatch.DrawString(LB, " " + numlist[0] + "          " + numlist[1] + "          " + numlist[2], new Vector2(((graphics.GraphicsDevice.Viewport.Width) - 220) / 2, (graphics.GraphicsDevice.Viewport.Height / 10)), Color.Red);
                        spriteBatch.DrawString(LB, " " + numlist[3], new Vector2(graphics.GraphicsDevice.Viewport.Width - 220, (graphics.GraphicsDevice.Viewport.Height / 2) + 10), Color.Red);
                        spriteBatch.DrawString(LB, " " + numlist[4], new Vector2(graphics.GraphicsDevice.Viewport.Width - 200, (graphics.GraphicsDevice.Viewport.Height / 2) + 60), Color.Red);
                        spriteBatch.DrawString(LB, " " + numlist[5], new Vector2(graphics.GraphicsDevice.Viewport.Width - 220, (graphics.GraphicsDevice.Viewport.Height / 2) + 110), Color.Red);

                        spriteBatch.DrawString(LB, " " + numlist[6] + "          " + numlist[7] + "          " + numlist[8], new Vector2(((graphics.GraphicsDevice.Viewport.Width) - 220) / 2, (graphics.GraphicsDevice.Viewport.Height / 10) * 8), Color.Red);
                        spriteBatch.DrawString(LB, " " + numlist[9], new Vector2((graphics.GraphicsDevice.Viewport.Width / 10) + 20, (graphics.GraphicsDevice.Viewport.Height / 2) + 10), Color.Red);
                        spriteBatch.DrawString(LB, " " + numlist[10], new Vector2((graphics.GraphicsDevice.Viewport.Width / 10), (graphics.GraphicsDevice.Viewport.Height / 2) + 60), Color.Red);
                        spriteBatch.DrawString(LB, " " + numlist[11], new Vector2((graphics.GraphicsDevice.Viewport.Width / 10) + 20, (graphics.GraphicsDevice.Viewport.Height / 2) + 110), Color.Red);
                        // Only one centre value shows at a time, in the colour its questions use.
                        if (centern == 12)
                            spriteBatch.DrawString(LB, " " + numlist[centern], new Vector2((graphics.GraphicsDevice.Viewport.Width / 2), (graphics.GraphicsDevice.Viewport.Height / 2) + 30), Color.Red);
                        if (centern == 13)
                            spriteBatch.DrawString(LB, " " + numlist[centern], new Vector2((graphics.GraphicsDevice.Viewport.Width / 2), (graphics.GraphicsDevice.Viewport.Height / 2) + 30), Color.Blue);
                        if (centern == 14)
                            spriteBatch.DrawString(LB, " " + numlist[centern], new Vector2((graphics.GraphicsDevice.Viewport.Width / 2), (graphics.GraphicsDevice.Viewport.Height / 2) + 30), Color.Green);

                    }
                }
                spriteBatch.End();
            }
            // Number Scene result, with the new-best line when nEndgame set nishs.
            if (Screen == 14) {
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                spriteBatch.Draw(backgroundTexture, safezone, Color.White);
                spriteBatch.DrawString(Splash, "Good Job!! Your score is " + nscore, new Vector2((graphics.GraphicsDevice.Viewport.Width - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2)), Color.Black);
                if (nishs) {
                    spriteBatch.DrawString(Splash, "congratulations, you have the New high score!!!", new Vector2((graphics.GraphicsDevice.Viewport.Width - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2) + 35), Color.Black);
                }
                spriteBatch.End();
            }
            // Sign-in prompt for buying, with menu 15 below the text.
            if (Screen == 15) {
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                spriteBatch.Draw(backgroundTexture, safezone, Color.White);
                spriteBatch.DrawString(Splash, "In order to purchase game", new Vector2((graphics.GraphicsDevice.Viewport.Width - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2)), Color.Black);
                spriteBatch.DrawString(Splash, "You must log on with a valid", new Vector2((graphics.GraphicsDevice.Viewport.Width - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2) + 35), Color.Black);
                spriteBatch.DrawString(Splash, "XBox live account", new Vector2((graphics.GraphicsDevice.Viewport.Width - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2) + 70), Color.Black);
                spriteBatch.DrawString(Splash, "Do you want to log in now?", new Vector2((graphics.GraphicsDevice.Viewport.Width - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2) + 105), Color.Black);
                Menu[MenuScreen].Draw(spriteBatch);

                spriteBatch.End();
            }
            // Quit confirmation. Trial copies add a purchase reminder above the question.
            if (Screen == 16) {
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                spriteBatch.Draw(backgroundTexture, safezone, Color.White);
                if (Guide.IsTrialMode) {
                    spriteBatch.DrawString(Splash, "Did you forget to purchase", new Vector2((graphics.GraphicsDevice.Viewport.Width - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2)), Color.Black);
                    spriteBatch.DrawString(Splash, "Memory freak????", new Vector2((graphics.GraphicsDevice.Viewport.Width - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2) + 35), Color.Black);
                    spriteBatch.DrawString(Splash, "Press Back now to purchase!!", new Vector2((graphics.GraphicsDevice.Viewport.Width - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2) + 70), Color.Black);
                    spriteBatch.DrawString(Splash, "Are you sure you want to leave??", new Vector2((graphics.GraphicsDevice.Viewport.Width - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2) + 120), Color.Black);
                }
                else {
                    spriteBatch.DrawString(Splash, "Are you sure you want to leave??", new Vector2((graphics.GraphicsDevice.Viewport.Width - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2)), Color.Black);
                }
                Menu[MenuScreen].Draw(spriteBatch);
                spriteBatch.End();
            }
            // Trial ended. If the game has been bought in the meantime, this switches to the main
            // menu from inside Draw; the rest of this screen still draws for the current frame.
            if (Screen == 17) {
                GraphicsDevice.Clear(Color.Black);
                spriteBatch.Begin();
                if (!Guide.IsTrialMode) {
                    MenuScreen = 0;
                    Screen = 1;
                }
                spriteBatch.Draw(backgroundTexture, safezone, Color.White);
                spriteBatch.DrawString(Splash, "Sorry... your trial period", new Vector2((graphics.GraphicsDevice.Viewport.Width - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2)), Color.Black);
                spriteBatch.DrawString(Splash, "For this game has ended.", new Vector2((graphics.GraphicsDevice.Viewport.Width - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2) + 35), Color.Black);
                spriteBatch.DrawString(Splash, "Press Back now to purchase", new Vector2((graphics.GraphicsDevice.Viewport.Width - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2) + 70), Color.Black);
                spriteBatch.DrawString(Splash, "Memory Freak. ", new Vector2((graphics.GraphicsDevice.Viewport.Width - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2) + 105), Color.Black);
                spriteBatch.DrawString(Splash, "Press'A' to return to the main menu.", new Vector2((graphics.GraphicsDevice.Viewport.Width - 250) / 2, (graphics.GraphicsDevice.Viewport.Height / 2) + 250), Color.LimeGreen);
                spriteBatch.End();
            }

            base.Draw(gameTime);
        } //draw method
    }

}
