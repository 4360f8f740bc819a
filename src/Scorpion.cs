/*
 * Stakes on one of the three roulette dozens with a fixed loss progression. Callers pass 777 to
 * getBet to start a game, or the last spun number to settle the previous bet; getBet then returns
 * one bet sized by the current step. getResult reports the net of the last settlement.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IRoulette;
 
namespace scorpion
{
    public partial class Scorpion : UserControl, IRouletteSystem
    {
        Random rnd = new Random();
        private Bet currentBet;
        private int result=0;
        /// <summary>
        /// Stake per progression step; passing the seventh step restarts via newGame.
        /// </summary>
        private int[] price = new int[7] { 1, 1, 2, 3, 4, 6, 6 };
        /// <summary>
        /// At steps marked true, a loss moves the bet to the dozen that just hit.
        /// </summary>
        private bool[] nextBet = new bool[] { true, false, true, false, false, false, false };
        private int position = 0;
        Bet[] posibleBets = new Bet[3];
        public Scorpion()
        {
            InitializeComponent();
            posibleBets[0].name = "1st 12";
            posibleBets[0].panelName = "p112";
            posibleBets[1].name = "2nd 12";
            posibleBets[1].panelName = "p1324";
            posibleBets[2].name = "3rd 12";
            posibleBets[2].panelName = "p2536";
        }

        public List<Bet> getBet(int number)
        {
            if (number == 777)
                newGame();
            else
                setResult(number);
            // Uses the step after settlement; a loss at step 0 yields price[1] = 1.
            currentBet.bet = price[position];
            List<Bet> o = new List<Bet>();
            o.Add(currentBet);
            return o;
        }

        private void newGame()
        {
            currentBet = posibleBets[rnd.Next(posibleBets.Length)];
            position = 0;
        }

        public int getResult()
        {
            return result;
        }

        private void setResult(int number)
        {
            // Zero always loses. A dozen win adds three stakes, netting +2 × stake.
            result = -price[position];
            if (number > 0)
                if (currentBet.name == posibleBets[getField(number)].name)
                {
                    result += price[position] * 3;
                    newGame();
                    return;
                }
            if (nextBet[position] && number > 0)
                currentBet = posibleBets[getField(number)];
            if (++position == price.Length)
                newGame();
        }

        private int getField(int number)
        {
            // 1–12 gives 0, 13–24 gives 1 and 25–36 gives 2; for example 13/12 ≈ 1.08 gives 1.
            float x = number / 12f;
            if (x <= 1f) return 0;
            else
            if (x <= 2f) return 1;
            else return 2;     
        }

        public string getName()
        {
            return "Scorpion";
        }
    }
}
