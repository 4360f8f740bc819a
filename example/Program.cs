using System;
using IRoulette;

namespace example
{
    // Plays the roulette program's part: starts a game, then hands the system each number given.
    static class Program
    {
        static void Main(string[] args)
        {
            IRouletteSystem system = new scorpion.Scorpion();
            Console.WriteLine(system.getName());
            Bet bet = system.getBet(777)[0];
            Console.WriteLine("new game: bet {0} on {1} ({2})", bet.bet, bet.name, bet.panelName);
            foreach (string number in args)
            {
                bet = system.getBet(int.Parse(number))[0];
                Console.WriteLine("{0}: result {1}, next bet {2} on {3}", number, system.getResult(), bet.bet, bet.name);
            }
        }
    }
}
