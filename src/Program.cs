/*
 * Runs a console loop that reads a multi-digit integer, adds it to its digit-reversed value again
 * and again until the sum reads the same both ways, then prints that sum. Main drives the loop and
 * GetInputNumber checks the input. CalResult recurses on each sum, and IsPalindrome and
 * reverseString do the string reversal and comparison.
 */
using System;
namespace Test
{
    class Program
    {
        static void Main(string[] args)
        {

            string sPalindrome;
            char cContinue;
            do
            {
                // Any input or overflow error is printed, and the loop still asks whether to
                // continue.
                try
                {
                    sPalindrome = CalResult(GetInputNumber());
                    Console.WriteLine("Result Palindrome is " + sPalindrome);
                }
                catch (Exception ex){
                    Console.WriteLine(ex.Message);
                }

                Console.Write("Are you continue Y or y: ");
                string sAnswer = Console.ReadLine();
                // Only an answer starting with Y or y repeats the loop; an empty answer counts as
                // no.
                cContinue = string.IsNullOrEmpty(sAnswer) ? 'n' : Char.ToLower(sAnswer[0]);
            }
            while (cContinue.Equals('y'));

            Console.Write("Press any key to exit...");
            Console.ReadLine();
        }

        /// <summary>
        /// Digit count is measured on the decimal string, so 5 is rejected while 10 passes.
        /// </summary>
        static int GetInputNumber() {
            try
            {                
                Console.Write("Please enter any number more than 1 digit: ");
                int nNumber = Convert.ToInt32(Console.ReadLine());

                //// Check if enter number less than 10
                if (nNumber.ToString().Length <= 1)
                {
                    throw new Exception("Please check the digit count.It should be more than one.");
                }
                return nNumber;
            }
            catch (OverflowException)
            {
                throw;
            }
            catch (FormatException)
            {
                throw;
            }
        }

        /// <summary>
        /// Always adds at least once, even when the input is already a palindrome: 11 gives 22.
        /// Example trace: 87, 165, 726, 1353, 4884.
        /// </summary>
        static string CalResult(int nNumber) {
            // Reversal drops leading zeros, so 10 reverses to 1. Values like 1999999999 whose
            // reverse exceeds int throw OverflowException.
            try
            {
                // Reverse number
                int nReverseNumber = Convert.ToInt32(reverseString(nNumber.ToString()));

                // Plus original number with reversed number
                int nResult = checked(nNumber + nReverseNumber);

                // Each non-palindrome sum recurses, and the checked addition ends the chain with
                // an OverflowException once a sum passes int's maximum.
                if (IsPalindrome(nResult.ToString()))
                {
                    // Is Palindrome, return result
                    return nResult.ToString();
                }
                else
                {
                    // Is not Palindrome, for loop again
                    return CalResult(nResult);
                }
            }
            catch (OverflowException)
            {
                throw;
            }
            catch (FormatException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Compares the string with its character-reversed copy.
        /// </summary>
        static bool IsPalindrome(string input) {
            if (input.Equals(reverseString(input)))
            {
                return true;
            }
            else

            {
                return false;
            }
        }

        static string reverseString(string text) {
            char[] charArray = text.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }
    }
}
