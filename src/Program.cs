/*
 * Runs an interactive console loop that keeps the shop's four stock counts in local integers for
 * the life of the process and changes them through text commands. Each pass of the main loop shows
 * a menu and reads a case-insensitive choice. It then dispatches to stock entry (AP), a sale (VP)
 * or a stock display (VSP), waits for a key and clears the screen; Q ends the loop. Stock entry
 * only accepts a quantity for an item whose count is zero, and a sale only goes ahead when the
 * requested quantity is from 0 to that count. All numbers are read with int.Parse, so text that
 * is not a whole number raises an exception that nothing here catches.
 */
using System;

namespace AP6_Galvotor_Marvin {
    class Program {
        /// <summary>
        /// All state lives in locals of Main, so the stock counts start from zero on every run and
        /// are gone once the program exits.
        /// </summary>
        static void Main(string[] args) {
            // One stock count per item: sweatshirts, mugs, polo shirts and water bottles. They are
            // set to zero before the menu loop starts.
            int Nbsweat;
            int NbMug;
            int NbPolo;
            int NbGourde;
            int PrixVente;
            // QteVendu holds whatever quantity was typed last, whether it is stock being added in
            // AP or units being sold in VP.
            int QteVendu;
            int PrixTot;
            string ChoixProduitAAjouté;
            string ChoixMenu;
            string ChoixEncore;
            // Tours keeps the main menu loop running; only the Q choice sets it to false.
            bool Tours = true;
            // EncoreRéponse records that a valid product letter has been read. EncoreRéponse2
            // keeps the AP sub-loop going until the user answers N.
            bool EncoreRéponse;
            bool EncoreRéponse2 = true;
            Nbsweat = 0;
            NbMug = 0;
            NbPolo = 0;
            NbGourde = 0;
            while (Tours) {
                // Both flags are reset at the start of every menu pass, so the product check and
                // the AP sub-loop run again for each new command. The AP sub-loop also resets
                // EncoreRéponse for each product it reads.
                EncoreRéponse = false;
                EncoreRéponse2 = true;
                Console.WriteLine("Gestionnaire du BDE saisir votre choix :\nAjouter un produit en stock (AP) \nVendre un produit (VP)\nVisualiser le stock des produits (VSP)\nQuitter (Q)");
                ChoixMenu = Console.ReadLine();
                // ToUpper makes the choice case-insensitive: "vp", "Vp" and "VP" all match the VP
                // branch.
                ChoixMenu = ChoixMenu.ToUpper();
                // Only the three action codes enter this branch. Any other text except Q matches
                // neither branch, so the menu is printed again at once, with no pause and no
                // screen clear.
                if (ChoixMenu == "AP" || ChoixMenu == "VP" || ChoixMenu == "VSP") {
                    if (ChoixMenu == "AP") {  //début if   
                        // Product entry repeats until the user answers N to the question about
                        // entering more stock.
                        while (EncoreRéponse2) {
                            EncoreRéponse = false;
                            Console.WriteLine("Quel est le produit que vous voulez ajouté ?\nSweat (S) \nmug (M) \npolo (P) \nGourde (G)");
                            ChoixProduitAAjouté = Console.ReadLine();
                            ChoixProduitAAjouté = ChoixProduitAAjouté.ToUpper();
                            // Prompts again until the letter is S, M, P or G. When the loop ends,
                            // ChoixProduitAAjouté holds one of these four letters.
                            while (!EncoreRéponse) {
                                if (ChoixProduitAAjouté == "S" || ChoixProduitAAjouté == "M" || ChoixProduitAAjouté == "P" || ChoixProduitAAjouté == "G") {
                                    EncoreRéponse = true;
                                }
                                else {
                                    Console.WriteLine("Quel est le produit que vous voulez ajouté ?\nSweat (S) \nmug (M) \npolo (P) \nGourde (G)");
                                    ChoixProduitAAjouté = Console.ReadLine();
                                    ChoixProduitAAjouté = ChoixProduitAAjouté.ToUpper();
                                }
                            }//fin while
                            if (ChoixProduitAAjouté == "S") { //début if
                                Console.WriteLine("Quelle quantité voulez vous ajouté ? ");
                                // int.Parse throws if the line is not a whole number, and that
                                // stops the program.
                                QteVendu = int.Parse(Console.ReadLine());
                                // Stock can be entered only while the count is zero. Example: with
                                // 0 sweatshirts, typing 20 sets the count to 20. A later AP for S
                                // is refused until sales bring the count back to 0.
                                if (Nbsweat == 0) {//début if
                                    Nbsweat += QteVendu;
                                    Console.WriteLine("Votre saisie est de " + QteVendu + " et vos stocks de sweat sont de " + Nbsweat + " maintenant");
                                }
                                else {
                                    Console.WriteLine("Vous ne pouvez pas entrer de stock vous en avez deja ne saisissez pas à nouveau se produit");
                                }
                            }
                            else if (ChoixProduitAAjouté == "M") {//début if
                                Console.WriteLine("Quelle quantité voulez vous ajouté ? ");
                                QteVendu = int.Parse(Console.ReadLine());
                                // Mugs follow the same rule as sweatshirts: the quantity is added
                                // only while NbMug is 0.
                                if (NbMug == 0) {//début if
                                    NbMug += QteVendu;
                                    Console.WriteLine("Votre saisie est de " + QteVendu + " et vos stocks de mug sont de " + NbMug + " maintenant");
                                }
                                else {
                                    Console.WriteLine("Vous ne pouvez pas entrer de stock vous en avez deja ne saisissez pas à nouveau se produit ");
                                }
                            }
                            else if (ChoixProduitAAjouté == "P") {//début if
                                Console.WriteLine("Quelle quantité voulez vous ajouté ? ");
                                QteVendu = int.Parse(Console.ReadLine());
                                // Polo shirts follow the same set-once rule, checked against
                                // NbPolo.
                                if (NbPolo == 0) {//début if
                                    NbPolo += QteVendu;
                                    Console.WriteLine("Votre saisie est de " + QteVendu + " et vos stocks de polo sont de " + NbPolo + " maintenant");
                                }
                                else {
                                    Console.WriteLine("Vous ne pouvez pas entrer de stock vous en avez deja ne saisissez pas à nouveau se produit ");
                                }
                            }
                            else if (ChoixProduitAAjouté == "G") {//début if
                                Console.WriteLine("Quelle quantité voulez vous ajouté ? ");
                                QteVendu = int.Parse(Console.ReadLine());
                                // Water bottles follow the same set-once rule, checked against
                                // NbGourde.
                                if (NbGourde == 0) {//début if
                                    NbGourde += QteVendu;
                                    Console.WriteLine("Votre saisie est de " + QteVendu + " et vos stocks de gourde sont de " + NbGourde + " maintenant");
                                }
                                else {
                                    Console.WriteLine("Vous ne pouvez pas entrer de stock vous en avez deja ne saisissez pas à nouveau se produit ");
                                }
                            }//fin if
                            // Any answer other than N keeps the sub-loop running, including O, an
                            // empty line or any other text.
                            Console.WriteLine("Voulez-vous saisir d'autre stock Oui (O) ou Non (N) ? ");
                            ChoixEncore = Console.ReadLine();
                            ChoixEncore = ChoixEncore.ToUpper();
                            if (ChoixEncore == "N") {
                                EncoreRéponse2 = false;
                            }
                            
                        }//fin while
                        // After the sub-loop ends, all four counts are printed so the effect of
                        // the entries can be checked.
                        Console.WriteLine("Voici vos stock maintenant : \nLes sweats : " + Nbsweat + "\nLes mugs : " + NbMug + "\nLes polos : " + NbPolo + "\nLes gourdes : " + NbGourde + "\n");
                    }//fin if 
                    else if (ChoixMenu == "VP") {//début if
                        // The sale branch uses the same product prompt and letter check as stock
                        // entry, but it runs once per menu choice instead of repeating.
                        Console.WriteLine("Quel est le produit que vous voulez ajouté ?\nSweat (S) \nmug (M) \npolo (P) \nGourde (G)");
                        ChoixProduitAAjouté = Console.ReadLine();
                        ChoixProduitAAjouté = ChoixProduitAAjouté.ToUpper();
                        while (!EncoreRéponse) {
                            if (ChoixProduitAAjouté == "S" || ChoixProduitAAjouté == "M" || ChoixProduitAAjouté == "P" || ChoixProduitAAjouté == "G") {
                                EncoreRéponse = true;
                            }
                            else {
                                Console.WriteLine("Quel est le produit que vous voulez ajouté ?\nSweat (S) \nmug (M) \npolo (P) \nGourde (G)");
                                ChoixProduitAAjouté = Console.ReadLine();
                                ChoixProduitAAjouté = ChoixProduitAAjouté.ToUpper();
                            }
                        }//fin while
                        if (ChoixProduitAAjouté == "S") {//début if
                            // A sale needs stock on hand. With a count of zero, the user is told
                            // to enter stock first and no quantity is read.
                            if (Nbsweat > 0) {//début if
                                Console.WriteLine("Quelle qantité voulez-vous vendre ? ");
                                QteVendu = int.Parse(Console.ReadLine());
                                // The requested quantity must be from 0 to the count. Stock is
                                // lowered before the price is asked, so the sale is already
                                // recorded when the price is typed. Example: 10 in stock and 4
                                // sold leaves 6; at a price of 15, the total is 4 × 15 = 60.
                                if (QteVendu >= 0 && QteVendu <= Nbsweat) {//début if
                                    Nbsweat -= QteVendu;
                                    Console.WriteLine("Vous voulez définir quelle prix pour chaque unité vendu");
                                    PrixVente = int.Parse(Console.ReadLine());
                                    // Quantity and unit price are both int, so the total is a
                                    // whole number of euros.
                                    PrixTot = (QteVendu * PrixVente);
                                    Console.WriteLine("Le prix total est de " + PrixTot + " euro et vous avez vendu " + QteVendu + " pour " + PrixVente + " euro unité et il vous reste " + Nbsweat + " sweat en stock");
                                }
                                else {
                                    Console.WriteLine("Vous ne pouvez pas vendre " + QteVendu + " car vous en avez " + Nbsweat + " sweat");
                                }//fin if
                            }
                            else {
                                Console.WriteLine("Veuillez saisir des stocks avant de les vendres");
                            }
                        }
                        else if (ChoixProduitAAjouté == "M") {//début if
                            // Mug sales follow the same steps as sweatshirt sales: stock must be
                            // above zero, and the quantity must be between 0 and NbMug.
                            if (NbMug > 0) {//début if
                                Console.WriteLine("Quelle qantité voulez-vous vendre ? ");
                                QteVendu = int.Parse(Console.ReadLine());
                                if (QteVendu >= 0 && QteVendu <= NbMug) {//début if
                                    NbMug -= QteVendu;
                                    Console.WriteLine("Vous voulez définir quelle prix pour chaque unité vendu");
                                    PrixVente = int.Parse(Console.ReadLine());
                                    PrixTot = (QteVendu * PrixVente);
                                    Console.WriteLine("Le prix total est de " + PrixTot + " euro et vous avez vendu " + QteVendu + " pour " + PrixVente + " euro unité et il vous reste " + NbMug + " mug en stock");
                                }
                                else {
                                    Console.WriteLine("Vous ne pouvez pas vendre " + QteVendu + " car vous en avez " + NbMug + " mug");
                                }//fin if
                            }
                            else {
                                Console.WriteLine("Veuillez saisir des stocks avant de les vendres");
                            }
                        }
                        else if (ChoixProduitAAjouté == "P") {//début if
                            // Polo sales follow the same checks, against NbPolo.
                            if (NbPolo > 0) {//début if
                                Console.WriteLine("Quelle qantité voulez-vous vendre ? ");
                                QteVendu = int.Parse(Console.ReadLine());
                                if (QteVendu >= 0 && QteVendu <= NbPolo) {//début if
                                    NbPolo -= QteVendu;
                                    Console.WriteLine("Vous voulez définir quelle prix pour chaque unité vendu");
                                    PrixVente = int.Parse(Console.ReadLine());
                                    PrixTot = (QteVendu * PrixVente);
                                    Console.WriteLine("Le prix total est de " + PrixTot + " euro et vous avez vendu " + QteVendu + " pour " + PrixVente + " euro unité et il vous reste " + NbPolo + " polo en stock");
                                }
                                else {
                                    Console.WriteLine("Vous ne pouvez pas vendre " + QteVendu + " car vous en avez " + NbPolo + " polo");
                                }//fin if
                            }
                            else {
                                Console.WriteLine("Veuillez saisir des stocks avant de les vendres");
                            }
                        }
                        else if (ChoixProduitAAjouté == "G") {//début if
                            // Water bottle sales follow the same checks, against NbGourde.
                            if (NbGourde > 0) {//début if
                                Console.WriteLine("Quelle qantité voulez-vous vendre ? ");
                                QteVendu = int.Parse(Console.ReadLine());
                                if (QteVendu >= 0 && QteVendu <= NbGourde) {//début if
                                    NbGourde -= QteVendu;
                                    Console.WriteLine("Vous voulez définir quelle prix pour chaque unité vendu");
                                    PrixVente = int.Parse(Console.ReadLine());
                                    PrixTot = (QteVendu * PrixVente);
                                    Console.WriteLine("Le prix total est de " + PrixTot + " euro et vous avez vendu " + QteVendu + " pour " + PrixVente + " euro unité et il vous reste " + NbGourde + " gourdes en stock");
                                }
                                else {
                                    Console.WriteLine("Vous ne pouvez pas vendre " + QteVendu + " car vous en avez " + NbGourde + " gourde");
                                }//fin if
                            }
                            else {
                                Console.WriteLine("Veuillez saisir des stocks avant de les vendres");
                            }
                        }//fin if
                         
                    }//fin if
                    else {
                        // The VSP branch only prints the four counts and changes nothing.
                        Console.WriteLine("Voici vos stock : \nLes sweats : " + Nbsweat + "\nLes mugs : " + NbMug + "\nLes polos : " + NbPolo + "\nLes gourdes : " + NbGourde + "\n");
                    }//fin if
                    // This pause runs after every AP, VP or VSP command. Tours can only become
                    // false in the Q branch, which never reaches this block.
                    if (Tours) {//début if
                        Console.WriteLine("\nAppuyez sur une touche pour revenir au menu...");
                        // ReadKey waits for a single key press. Clear then empties the console, so
                        // the next menu starts on a blank screen.
                        Console.ReadKey();
                        Console.Clear();
                    }//fin if
                }
                else if (ChoixMenu == "Q") {
                    // Setting Tours to false ends the main loop. Main then returns and the program
                    // exits, and the stock counts are not kept anywhere.
                    Tours = false;
                }

            }
        }
    }
}
