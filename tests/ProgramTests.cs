/*
 * Tests a console palindrome program by feeding typed lines through redirected standard input,
 * invoking its entry point and checking the captured output, with Count tallying how often a
 * prompt or result appears.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Test
{
    public class ProgramTests
    {
        const string sPrompt = "Please enter any number more than 1 digit: ";

        /// <summary>
        /// Runs the program through its entry point with the typed lines as input and returns what it prints.
        /// </summary>
        static string Run(params string[] sLines)
        {
            TextReader oldIn = Console.In;
            TextWriter oldOut = Console.Out;
            StringWriter output = new StringWriter();
            try
            {
                // The trailing newline makes the last answer, even an empty one, read as a
                // complete line.
                Console.SetIn(new StringReader(string.Join("\n", sLines) + "\n"));
                Console.SetOut(output);
                Assembly.Load("Program").EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // Restoring in finally keeps later tests on the real console even if the program
                // throws.
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
            }
            return output.ToString();
        }

        static int Count(string sText, string sPart)
        {
            // Splitting gives one more piece than there are non-overlapping matches, e.g. "a-b-c"
            // on "-" gives three pieces, so 2.
            return sText.Split(sPart).Length - 1;
        }

        [Fact]
        public void TwoNumbersThenEmptyAnswerEnds()
        {
            string sOutput = Run("87", "Y", "10", "");

            // 87 reaches 4884 by reverse-and-add: 87+78=165, 165+561=726, 726+627=1353,
            // 1353+3531=4884.
            int nFirst = sOutput.IndexOf("Result Palindrome is 4884");
            Assert.True(nFirst >= 0, sOutput);
            Assert.True(sOutput.IndexOf("Result Palindrome is 11") > nFirst, sOutput);
            // One prompt per number; the empty answer ends before a third.
            Assert.Equal(2, Count(sOutput, sPrompt));
            Assert.EndsWith("Press any key to exit...", sOutput);
        }

        [Fact]
        public void BadInputPrintsMessageAndAsksAgain()
        {
            string sOutput = Run("5", "y", "abc", "y", "-12", "y", "89", "y", "1000000002", "y", "10", "n");

            string[] sMessages =
            {
                "Please check the digit count.It should be more than one.",
                "The input string 'abc' was not in a correct format.",
                "The input string '21-' was not in a correct format.",
                "Value was either too large or too small for an Int32.",
                "Arithmetic operation resulted in an overflow."
            };
            foreach (string sMessage in sMessages)
            {
                // Matching the whole sequence shows each error was reported and the program asked
                // again; the '21-' message shows "-12" reversed before parsing.
                Assert.Contains(sPrompt + sMessage + Environment.NewLine + "Are you continue Y or y: " + sPrompt, sOutput);
            }
            // Only the final 10 yields a result.
            Assert.Equal(1, Count(sOutput, "Result Palindrome is"));
        }
    }
}
