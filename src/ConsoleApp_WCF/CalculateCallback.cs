/*
 * Implements ICalculatorCB by printing ten dots one second apart, so each call blocks about ten
 * seconds, and then printing the operands and result.
 */
using System;
using vs.com.galretro.dds.util.wcf;
using vs.com.galretro.dds.util.wcf.itf;

namespace ConsoleApp_WCF
{
    class CalculateCallback : ICalculatorCB
    {
        public void DisplayResult1(double x, double y, double result)
        {
            Console.Write("CalculateCallback: DisplayResult1(): start processing");
            for (int c = 0; c < 10; c++)
            {
                Console.Write(".");
                System.Threading.Thread.Sleep(1000);
            }
            Console.Write("\n");
            // Placeholders are reordered: x = 6, y = 2, result = 3 prints "result = 3 when x = 6
            // and y = 2".
            Console.WriteLine("CalculateCallback: DisplayResult1(): result = {2} when x = {0} and y = {1}", x, y, result);

            Console.WriteLine("CalculateCallback: DisplayResult1(): job is done.");
        }
    }
}
