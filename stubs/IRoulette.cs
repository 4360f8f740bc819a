// Stand-in for IRoulette, the roulette program's contract assembly, which can't be had here:
// only what Scorpion uses.
using System.Collections.Generic;

namespace IRoulette
{
    public struct Bet
    {
        public string name;
        public string panelName;
        public int bet;
    }

    public interface IRouletteSystem
    {
        List<Bet> getBet(int number);
        int getResult();
        string getName();
    }
}
