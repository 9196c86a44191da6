using System;
using System.Linq;
using System.Collections.Generic;
using Almenix.Opr.Core;
using System.Diagnostics;

namespace Orca.DataViewer
{
    public static class DummyDataGenerator
    {
        // ReSharper disable UnusedVariable
        
        public static bool Generate()
        {
            // Reads an assembler listing and prints C# register setup lines to the debug output.
            // It never returns false.
            var content = FileExtension.ReadAllText("S:\\git\\_Asm\\OPRV7A1-AnalogGiriş.ASM");
            int index1 = content.IndexOf("REGTAB:");
            int index2 = content.IndexOf("PRGTAB:");
            int index3 = content.IndexOf("COILTAB:");
            int index4 = content.IndexOf("PT100:");
            int index5 = content.IndexOf("MDLKUR:");
            int index6 = content.IndexOf("PRGKUR:");
            
            // Each table is the text from its label up to the next label, so the labels must
            // appear in this order. A missing label gives -1 and makes Substring throw.
            var regKeys    = content.Substring(index1, index2 - index1);
            var regPrgKeys = content.Substring(index3, index4 - index3);
            var regMdlKur  = content.Substring(index5, index6 - index5);

            // Keeps only EQU lines that do not start with a comment marker. These define the named
            // constants used as register limits.
            var asds = regMdlKur.Replace("MDLKUR:", "").Split(new [] {'\n', '\r'}).Where(x => !x.StartsWith(";") && x.Contains("EQU")).Where(x => !string.IsNullOrEmpty(x.Trim())).ToArray();

            
            Dictionary<string,Int16> constants = new Dictionary<string, short>();

            foreach (var str in asds)
            {
                var parts = str.Split('\t').Where(x => !string.IsNullOrEmpty(x)).ToArray();
                // Expects tab-separated tokens in the form name, EQU, value. A duplicate name
                // makes Add throw.
                constants.Add(parts[0], Convert.ToInt16(parts[2]));
            }

            
            // Start processing REG

            var itemsREG = regKeys.Replace("REGTAB:", "").Split(new [] {'\n', '\r'}).Where(x => !string.IsNullOrEmpty(x.Trim())).Select(x => x.Trim().Replace("\t", "")).ToArray();
            // itemsPRG is parsed but never used below.
            var itemsPRG = regPrgKeys.Replace("COILTAB:", "").Split(new[] { '\n', '\r' }).Where(x => !string.IsNullOrEmpty(x.Trim())).Select(x => x.Trim().Replace("\t", "")).ToArray();

            // Addresses are given in table order starting at 0, so removing or reordering a row
            // shifts every later address.
            int addressCounter = 0;
            foreach (var skv in itemsREG)
            {
                string __line = skv.Trim();
                int indexOFchar = __line.IndexOf(';');

                if (indexOFchar >= 0)
                {
                    __line = __line.Substring(0, indexOFchar);
                }

                if (string.IsNullOrEmpty(__line))
                    continue;

                var itemsREGROW = __line.Split(new [] {','});
                // A line without exactly four fields is logged and skipped.
                if (itemsREGROW.Length != 4)
                {
                    Debug.WriteLine("!!! Invalid line: " + skv);
                    continue;
                }

                var key        = itemsREGROW[1];
                // A limit is either a named constant or a literal number, and it must fit in
                // Int16.
                var minimum    = constants.ContainsKey(itemsREGROW[2]) ? constants[itemsREGROW[2]] : Convert.ToInt16(itemsREGROW[2]);
                var maximum    = constants.ContainsKey(itemsREGROW[3]) ? constants[itemsREGROW[3]] : Convert.ToInt16(itemsREGROW[3]);
                // Treats ranges wider than 200 as fixed-point. For example, limits of 0 and 999
                // give 999 > 200, so the flag is true.
                var fixedPoint = maximum-minimum > 200;

                Debug.WriteLine("channel.RegisterList.Add((byte)RegisterNames." + key + ", new Register { Address = " + addressCounter +
                    ", Channel = channel, Name = \"" + key + "\", Minimum = " + minimum + ", Maximum = " + maximum +
                    ", ApplicationLogicType = RegisterApplicationLogicType.Configuration, IsFixedDecimalPoint = " + (fixedPoint ? "true" : "false") + ", DecimalPoint = 0, DecimalPointRegisterAddress = 2 });");
                
                addressCounter++;
            }

            return true;
            
            // ReSharper restore UnusedVariable
        }
    }
}
