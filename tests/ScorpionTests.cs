using System.Collections.Generic;
using IRoulette;
using Xunit;

namespace scorpion
{
    public class ScorpionTests
    {
        private readonly IRouletteSystem system = new Scorpion();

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
            Assert.Contains(bet.name + " " + bet.panelName, new[] { "1st 12 p112", "2nd 12 p1324", "3rd 12 p2536" });
        }

        [Fact]
        public void PlaysNumbersUntilAWin()
        {
            system.getBet(777);
            // Zero loses, and at the first step the bet moves to the 1st 12.
            Bet bet = system.getBet(0)[0];
            Assert.Equal(-1, system.getResult());
            Assert.Equal("1st 12", bet.name);
            Assert.Equal(1, bet.bet);
            // 13 is not in the 1st 12; the second step keeps the bet.
            bet = system.getBet(13)[0];
            Assert.Equal(-1, system.getResult());
            Assert.Equal("1st 12", bet.name);
            Assert.Equal(2, bet.bet);
            // 12 is: the win nets twice the stake and starts a new game.
            bet = system.getBet(12)[0];
            Assert.Equal(4, system.getResult());
            Assert.Equal(1, bet.bet);
        }

        [Fact]
        public void MovesToTheDozenThatCameUpAtTheThirdStep()
        {
            system.getBet(777);
            system.getBet(0);
            system.getBet(25);
            Bet bet = system.getBet(25)[0];
            Assert.Equal(-2, system.getResult());
            Assert.Equal("3rd 12", bet.name);
            Assert.Equal("p2536", bet.panelName);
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
            Assert.Equal(new[] { -1, -1, -2, -3, -4, -6, -6, -1 }, results);
            Assert.Equal(new[] { 1, 2, 3, 4, 6, 6, 1, 1 }, stakes);
        }
    }
}
