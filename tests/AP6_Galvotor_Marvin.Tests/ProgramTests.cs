/*
 * Runs the built program as its user does: in a pseudo-terminal made by util-linux script, because
 * Console.ReadKey refuses redirected input. The whole input is typed at once; each pause after AP,
 * VP or VSP takes the key letter "x" that comes before the next menu choice.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace AP6_Galvotor_Marvin.Tests {
    public class ProgramTests {
        const string Menu = "Gestionnaire du BDE saisir votre choix :";

        /// <summary>
        /// Starts script with dotnet on the built dll, types the whole input at once, then returns
        /// everything the program printed together with the exit code; the tests compare this text,
        /// and its expected line breaks are written as \r\n.
        /// </summary>
        static (string Output, int ExitCode) Run(string input) {
            string dll = Path.Combine(AppContext.BaseDirectory, "AP6_Galvotor_Marvin.dll");
            var start = new ProcessStartInfo("script") {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
            };
            // script's -q drops its own messages, -e passes on the child's exit code, -c gives the
            // command, and /dev/null keeps the typescript log from being written anywhere.
            foreach (string arg in new[] { "-qec", "dotnet \"" + dll + "\"", "/dev/null" }) {
                start.ArgumentList.Add(arg);
            }
            using Process process = Process.Start(start);
            process.StandardInput.Write(input);
            process.StandardInput.Close();
            // Reading starts before the wait so that a full output pipe cannot block the program
            // while WaitForExit is waiting.
            var output = process.StandardOutput.ReadToEndAsync();
            if (!process.WaitForExit(60000)) {
                // Kill(true) ends the whole process tree, so dotnet running under script is
                // stopped too.
                process.Kill(true);
                Assert.Fail("The program did not end within 60 s. Input:\n" + input);
            }
            return (output.Result, process.ExitCode);
        }

        /// <summary>
        /// The text is escaped so that characters such as "?" match literally.
        /// </summary>
        static int Count(string text, string part) {
            return Regex.Matches(text, Regex.Escape(part)).Count;
        }

        [Fact]
        public void StockEntryTakesSeveralProductsInOnePass() {
            // The product question is asked for s, for the wrong letter z and for m (3 times),
            // while O/N is asked only after 20 and after 5.
            var (output, _) = Run("ap\ns\n20\no\nz\nm\n5\nn\nxq\n");
            Assert.Contains("vos stocks de sweat sont de 20 maintenant", output);
            // The wrong letter on the second product is asked again, not passed to the O/N question.
            Assert.Equal(3, Count(output, "Quel est le produit que vous voulez ajouté ?"));
            Assert.Equal(2, Count(output, "Voulez-vous saisir d'autre stock"));
            Assert.Contains("Votre saisie est de 5 et vos stocks de mug sont de 5 maintenant", output);
            Assert.Contains("Voici vos stock maintenant : \r\nLes sweats : 20\r\nLes mugs : 5\r\n", output);
        }

        [Fact]
        public void StockEntryIsRefusedWhileTheCountIsNotZero() {
            // The second s comes while sweats are at 20, so it is refused and the count stays 20.
            var (output, _) = Run("ap\ns\n20\no\ns\n7\nn\nxq\n");
            Assert.Contains("Vous ne pouvez pas entrer de stock vous en avez deja", output);
            Assert.Contains("Les sweats : 20\r\n", output);
        }

        [Fact]
        public void SaleLowersTheStockAndPrintsTheTotal() {
            // 4 sold at 15 gives 60, and 10 minus 4 leaves 6.
            var (output, _) = Run("ap\ns\n10\nn\nxvp\ns\n4\n15\nxq\n");
            Assert.Contains("Le prix total est de 60 euro et vous avez vendu 4 pour 15 euro unité et il vous reste 6 sweat en stock", output);
        }

        [Fact]
        public void SaleIsRefusedAboveTheCountAndWithoutStock() {
            // 11 is over the 10 sweats, and mugs were never stocked, so both sales are refused.
            var (output, _) = Run("ap\ns\n10\nn\nxvp\ns\n11\nxvp\nm\nxvsp\nxq\n");
            Assert.Contains("Vous ne pouvez pas vendre 11 car vous en avez 10 sweat", output);
            Assert.Contains("Veuillez saisir des stocks avant de les vendres", output);
            Assert.Contains("Voici vos stock : \r\nLes sweats : 10\r\n", output);
        }

        [Fact]
        public void StockDisplayShowsTheFourCounts() {
            // Upper-case VSP is accepted as a menu choice.
            var (output, _) = Run("ap\np\n5\nn\nxVSP\nxq\n");
            Assert.Contains("Voici vos stock : \r\nLes sweats : 0\r\nLes mugs : 0\r\nLes polos : 5\r\nLes gourdes : 0\r\n", output);
        }

        [Fact]
        public void MenuTakesLowerCaseShowsAgainOnUnknownChoiceAndQuitsOnQ() {
            var (output, exitCode) = Run("zz\nvsp\nxq\n");
            // The menu is shown at start, again after the unknown zz, and after vsp.
            Assert.Equal(3, Count(output, Menu));
            Assert.Contains("Voici vos stock : ", output);
            Assert.Equal(0, exitCode);
        }
    }
}
