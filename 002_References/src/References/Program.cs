/*
 * Console demo that gets OXXO and CLABE reference generators from the IxteTix factory, builds one
 * code with each from the same affiliation and order, prints it and renders it as a PNG barcode.
 * OXXO also takes an amount and expiration date; CLABE does not.
 */
using System;
using IxteTix.Util;
using IxteTix;
using IxteTix.Reference;

namespace References
{
    using IxteTix = global::IxteTix.IxteTix;

    class Program
    {
        static void Main(string[] args)
        {
            // Init OXXO Reference.
            IObsaNixReference oxxoReference = IxteTix.getReference(IxteTix.References.OXXO);
            IObsaNixReference clabeReference = IxteTix.getReference(IxteTix.References.CLABE);

            int affiliation = 5;
            int order = 1;

            // OXXO Reference need this 2 params.
            float amount = 500;
            // Built from today's year plus one, so the date is always June 20 of next year.
            DateTime expirationDate = DateUtils.Create(DateTime.Today.Year + 1, 6, 20);

            // A failure in either reference or barcode skips every later step, including the final
            // pause, and prints only the message.
            try
            {
                //Create OXXO Reference.
                string oxxoReferenceCode = oxxoReference.Create(affiliation, order, amount, expirationDate);
                Console.WriteLine("OXXO REFERENCE: " + oxxoReferenceCode);
                Console.WriteLine("GENERATE PNG:");
                // The relative file name resolves against the current working directory.
                ObsaNixBarCode.getInstance().Create(oxxoReferenceCode, "output.png");
                Console.WriteLine("GENERATED PNG FILE.");
                
                //Create CLABE Reference.
                string clabeReferenceCode = clabeReference.Create(affiliation, order);
                Console.WriteLine("Clabe REFERENCE: " + clabeReferenceCode);
                Console.WriteLine("GENERATE PNG:");
                ObsaNixBarCode.getInstance().Create(clabeReferenceCode, "output2.png");
                Console.WriteLine("GENERATED PNG FILE.");
                
                Console.ReadLine();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }
}
