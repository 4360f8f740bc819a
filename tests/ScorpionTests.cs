/*
 * Tests Scorpion only through the IRouletteSystem contract. Each test starts a game with
 * getBet(777), feeds spin numbers, then reads getResult for the last spin's net and the returned
 * Bet for the next stake and dozen. xUnit builds a new instance per test, so no game state carries
 * over.
 */
using System;
using System.Collections.Generic;
using IRoulette;
using Xunit;

namespace scorpion
{
    public class ScorpionTests
    {
        private readonly IRouletteSystem system = new Scorpion();
        /// <summary>
        /// Each entry joins a bet's name and panelName with a space. Entry i covers 12i+1 to
        /// 12i+12, which the tests use to pick numbers in or out of the bet dozen.
        /// </summary>
        private static readonly string[] Dozens = { "1st 12 p112", "2nd 12 p1324", "3rd 12 p2536" };

        [Fact]
        public void NamesTheSystem()
        {
            Assert.Equal("Scorpion", system.getName());
        }

        [Fact]
        public void NewGameBetsOneOnADozen()
        {
            List<Bet> bets = system.getBet(777);
            Bet bet = Assert.Single(bets);
            Assert.Equal(1, bet.bet);
            Assert.Contains(bet.name + " " + bet.panelName, Dozens);
        }

        [Fact]
        public void PlaysNumbersUntilAWin()
        {
            Bet first = system.getBet(777)[0];
            // The highest number of the dozen bet on, and the one above it (1 above 36).
            int top = 12 * (Array.IndexOf(Dozens, first.name + " " + first.panelName) + 1), above = top % 36 + 1;
            // Zero loses.
            Bet bet = system.getBet(0)[0];
            Assert.Equal(-1, system.getResult());
            Assert.Equal(1, bet.bet);
            // The number above is not in the dozen; the second step keeps the bet.
            bet = system.getBet(above)[0];
            Assert.Equal(-1, system.getResult());
            Assert.Equal(first.name, bet.name);
            Assert.Equal(2, bet.bet);
            // The highest is: the win nets twice the stake and starts a new game.
            bet = system.getBet(top)[0];
            Assert.Equal(4, system.getResult());
            Assert.Equal(1, bet.bet);
        }

        [Fact]
        public void MovesToTheDozenThatCameUpAtTheThirdStep()
        {
            Bet first = system.getBet(777)[0];
            // This is the index of the following dozen, wrapping around: a first bet on 3rd 12
            // (index 2) gives 0, so 12*0+1 = 1 lands in 1st 12.
            int next = (Array.IndexOf(Dozens, first.name + " " + first.panelName) + 1) % 3;
            system.getBet(0);
            system.getBet(0);
            Bet bet = system.getBet(12 * next + 1)[0];
            Assert.Equal(-2, system.getResult());
            Assert.Equal(Dozens[next], bet.name + " " + bet.panelName);
            Assert.Equal(3, bet.bet);
        }

        [Fact]
        public void SevenLossesStartANewGame()
        {
            system.getBet(777);
            int[] results = new int[8], stakes = new int[8];
            for (int i = 0; i < 8; i++)
            {
                stakes[i] = system.getBet(0)[0].bet;
                results[i] = system.getResult();
            }
            // Each result is that spin's own net, not a running total. The stakes lost run 1, 1,
            // 2, 3, 4, 6, 6, and the seventh loss resets the stake to 1.
            Assert.Equal(new[] { -1, -1, -2, -3, -4, -6, -6, -1 }, results);
            Assert.Equal(new[] { 1, 2, 3, 4, 6, 6, 1, 1 }, stakes);
        }
    }
}
