/*
 * Reads an assembly source file and prints one C# register-definition statement per entry of its
 * REGTAB section to debug output. It cuts out the text between label pairs REGTAB/PRGTAB,
 * COILTAB/PT100 and MDLKUR/PRGKUR. Named constants come from EQU lines in the MDLKUR section.
 * Register bounds may name one of those constants or be a literal number.
 */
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
            var content = FileExtension.ReadAllText("S:\\git\\_Asm\\OPRV7A1-AnalogGiriş.ASM");
            int regTabIndex = content.IndexOf("REGTAB:");
            int prgTabIndex = content.IndexOf("PRGTAB:");
            int coilTabIndex = content.IndexOf("COILTAB:");
            int pt100Index = content.IndexOf("PT100:");
            int mdlKurIndex = content.IndexOf("MDLKUR:");
            int prgKurIndex = content.IndexOf("PRGKUR:");
            
            // Each Substring needs the closing label after the opening one; if a label is absent
            // or out of order, the length is negative and Substring throws.
            var regKeys     = content.Substring(regTabIndex, prgTabIndex - regTabIndex);
            var regCoilKeys = content.Substring(coilTabIndex, pt100Index - coilTabIndex);
            var regMdlKur   = content.Substring(mdlKurIndex, prgKurIndex - mdlKurIndex);

            var constantLines = regMdlKur.Replace("MDLKUR:", "").Split(new [] {'\n', '\r'}).Where(x => !x.StartsWith(";") && x.Contains("EQU")).Where(x => !string.IsNullOrEmpty(x.Trim())).ToArray();

            
            Dictionary<string,Int16> constants = new Dictionary<string, short>();

            foreach (var constantLine in constantLines)
            {
                // A line such as "LIMIT\tEQU\t250" splits into "LIMIT", "EQU" and "250", giving
                // constants["LIMIT"] = 250. A repeated name throws on Add, and a value above 32767
                // throws on ToInt16.
                var parts = constantLine.Split('\t').Where(x => !string.IsNullOrEmpty(x)).ToArray();
                constants.Add(parts[0], Convert.ToInt16(parts[2]));
            }

            
            // Start processing REG

            var itemsREG = regKeys.Replace("REGTAB:", "").Split(new [] {'\n', '\r'}).Where(x => !string.IsNullOrEmpty(x.Trim())).Select(x => x.Trim().Replace("\t", "")).ToArray();
            // itemsCOIL is parsed but never used below.
            var itemsCOIL = regCoilKeys.Replace("COILTAB:", "").Split(new[] { '\n', '\r' }).Where(x => !string.IsNullOrEmpty(x.Trim())).Select(x => x.Trim().Replace("\t", "")).ToArray();

            // Addresses count only valid register lines, starting at 0, so skipped lines leave no
            // gap.
            int addressCounter = 0;
            foreach (var regLine in itemsREG)
            {
                string line = regLine.Trim();
                int commentIndex = line.IndexOf(';');

                if (commentIndex >= 0)
                {
                    // Text after ';' is a comment and is dropped before splitting.
                    line = line.Substring(0, commentIndex);
                }

                if (string.IsNullOrEmpty(line))
                    continue;

                var fields = line.Split(new [] {','});
                // A line without exactly four fields is logged and skipped.
                if (fields.Length != 4)
                {
                    Debug.WriteLine("!!! Invalid line: " + regLine);
                    continue;
                }

                // Field 0 is not used; field 1 is the register name, and fields 2 and 3 are the
                // bounds.
                var key        = fields[1];
                var minimum    = constants.ContainsKey(fields[2]) ? constants[fields[2]] : Convert.ToInt16(fields[2]);
                var maximum    = constants.ContainsKey(fields[3]) ? constants[fields[3]] : Convert.ToInt16(fields[3]);
                // Example: bounds 0 and 1000 give a span of 1000, so fixedPoint is true; bounds 0
                // and 100 give false.
                var fixedPoint = maximum-minimum > 200;

                Debug.WriteLine("channel.RegisterList.Add((byte)RegisterNames." + key + ", new Register { Address = " + addressCounter +
                    ", Channel = channel, Name = \"" + key + "\", Minimum = " + minimum + ", Maximum = " + maximum +
                    ", ApplicationLogicType = RegisterApplicationLogicType.Configuration, IsFixedDecimalPoint = " + (fixedPoint ? "true" : "false") + ", DecimalPoint = 0, DecimalPointRegisterAddress = 2 });");
                
                addressCounter++;
            }

            // The method returns true whenever it finishes without throwing.
            return true;
            
            // ReSharper restore UnusedVariable
        }
    }
}
