/*
 * Maps a model-name string to a stored description of a device's printer and scanner capabilities.
 * A static dictionary holds one prebuilt spec per model name and is filled once, when the class is
 * first used. Each entry comes from one of four private factory helpers. Each helper fixes a
 * device family and decides which scanner details the caller may vary. StoredDeviceInfo strips a
 * brand prefix from the incoming name, looks it up, and returns the shared stored instance or
 * null.
 */
using System;
using System.Collections.Generic;
using Rendatix.Common.Device;
using SynoVex.Shared.Common.Device.Scanner;
namespace Rendatix.Common
{
    /// <summary>
    /// Groups a device family with a printer spec and an optional scanner spec. Instances made by
    /// the parameterless constructor describe a printer with no scanner; the stored table is built
    /// through the static helpers below.
    /// </summary>
    public class BrDeviceSpec
    {
        /// <summary>
        /// Not assigned by the constructor, so a spec made with new BrDeviceSpec() keeps the enum's
        /// default value until a caller sets it. Every helper sets it explicitly.
        /// </summary>
        public BrDeviceModelType DeviceType { get; set; }

        public BrPrinterSpec PrinterSpec { get; set; }

        /// <summary>
        /// Null means no scanner details are known. The constructor leaves it null, so code reading
        /// it must check before use.
        /// </summary>
        public BrScanenrSpec ScannerSpec { get; set; }

        /// <summary>
        /// Builds a printer-only default: the auto-page-flip PDL, no duplex printing, and full
        /// colour as the only colour mode. Because the helpers use object initializers, this
        /// constructor runs first for every stored entry, and its PrinterSpec and ScannerSpec are
        /// then overwritten.
        /// </summary>
        public BrDeviceSpec()
        {
            // A fresh list is created per instance, so changing one spec's SupportPrintColor does
            // not affect another spec built by this constructor.
            PrinterSpec = new BrPrinterSpec
            {
                PDLType = BrPrinterPDL.RendatixCommonPDL_AutoPageFlip,
                SupportPrintDuplex = false,
                SupportPrintColor = new List<BrColorProcessing>{BrColorProcessing.FullColor},
                BRJPCSpec = null
            };
            // Stated explicitly even though null is already the field default, so a reader sees
            // that a default spec carries no scanner.
            ScannerSpec = null;
        }

        /// <summary>
        /// The media size and the scan document size are passed separately and are not checked
        /// against each other. The table keeps them paired (A4 with A4, A3 with A3). The scanner
        /// spec is requested without a duplex argument, so duplex scanning is whatever that
        /// overload chooses.
        /// </summary>
        private static BrDeviceSpec BH9Series(BrDeviceModelType modelType, BrMediaSize mediaSize, BrScanDocumentSizeSupport scanDocumentSizeSupport, BrADFSupport aDFSupport)
        {
            // The model type goes to both sub-specs, so the printer and scanner details are
            // derived from the same family value as DeviceType.
            return new BrDeviceSpec { DeviceType = modelType, PrinterSpec = BrPrinterSpec.PrinterSpec(modelType, mediaSize), ScannerSpec = BrScanenrSpec.ScannerSpec(modelType, scanDocumentSizeSupport, aDFSupport) };
        }

        /// <summary>
        /// Only this helper lets a table entry set duplex scanning. Its parameter order puts duplex
        /// before ADF, but the call below passes ADF before duplex. Match each argument by name
        /// when editing the call or the table rows.
        /// </summary>
        private static BrDeviceSpec BHML11Series(BrDeviceModelType modelType, BrMediaSize mediaSize, BrScanDocumentSizeSupport scanDocumentSizeSupport, BrScanDuplexSupport scanDuplexSupport, BrADFSupport aDFSupport)
        {
            return new BrDeviceSpec { DeviceType = modelType, PrinterSpec = BrPrinterSpec.PrinterSpec(modelType, mediaSize), ScannerSpec = BrScanenrSpec.ScannerSpec(modelType, scanDocumentSizeSupport, aDFSupport, scanDuplexSupport) };
        }

        /// <summary>
        /// Fixes both paper and scan size to A4. An entry built here only chooses the family value
        /// and whether an ADF is present.
        /// </summary>
        private static BrDeviceSpec BHmini11Series(BrDeviceModelType modelType, BrADFSupport aDFSupport)
        {
            return new BrDeviceSpec { DeviceType = modelType, PrinterSpec = BrPrinterSpec.PrinterSpec(modelType, BrMediaSize.ISO_A4), ScannerSpec = BrScanenrSpec.ScannerSpec(modelType, BrScanDocumentSizeSupport.A4, aDFSupport) };
        }

        /// <summary>
        /// The family is hard-wired to BHS13 for both sub-specs and for DeviceType, with A4 media
        /// and scan size. Only the ADF setting differs between the entries that use it.
        /// </summary>
        private static BrDeviceSpec BHS13Series(BrADFSupport aDFSupport)
        {
            return new BrDeviceSpec { DeviceType = BrDeviceModelType.BHS13, PrinterSpec = BrPrinterSpec.PrinterSpec(BrDeviceModelType.BHS13, BrMediaSize.ISO_A4), ScannerSpec = BrScanenrSpec.ScannerSpec(BrDeviceModelType.BHS13, BrScanDocumentSizeSupport.A4, aDFSupport) };
        }

        /// <summary>
        /// Built during type initialization. Every spec is created up front, and each key maps to
        /// one shared instance. The collection initializer calls Add for each row, so a repeated
        /// key throws while the type initializes. That failure surfaces as a
        /// TypeInitializationException on the first use of the class. Keys use the default string
        /// comparer, which is ordinal and case-sensitive. The exact spelling and hyphens of each
        /// key must therefore match the incoming name after the prefix is removed.
        /// </summary>
        private static Dictionary<string, BrDeviceSpec> BrStoredDeviceMasterSpec =
            new Dictionary<string, BrDeviceSpec>()
        {
            {"DCP-535CN",  BH9Series(BrDeviceModelType.BHmini9, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"DCP-585CW",  BH9Series(BrDeviceModelType.BHmini9, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"MFC-490CN",  BH9Series(BrDeviceModelType.BHmini9, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"MFC-490CW",  BH9Series(BrDeviceModelType.BHmini9, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"MFC-790CW",  BH9Series(BrDeviceModelType.BHmini9, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"MFC-930CDN", BH9Series(BrDeviceModelType.BHmini9, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"MFC-990CW",  BH9Series(BrDeviceModelType.BHmini9, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"DCP-6690CW", BH9Series(BrDeviceModelType.BHM9, BrMediaSize.ISO_A3, BrScanDocumentSizeSupport.A3, BrADFSupport.On)},
            {"MFC-5890CN", BH9Series(BrDeviceModelType.BHM9, BrMediaSize.ISO_A3, BrScanDocumentSizeSupport.A3, BrADFSupport.On)},
            {"MFC-6490CN", BH9Series(BrDeviceModelType.BHM9, BrMediaSize.ISO_A3, BrScanDocumentSizeSupport.A3, BrADFSupport.On)},
            {"MFC-6490CW", BH9Series(BrDeviceModelType.BHM9, BrMediaSize.ISO_A3, BrScanDocumentSizeSupport.A3, BrADFSupport.On)},
            {"MFC-6890CDW",BH9Series(BrDeviceModelType.BHM9, BrMediaSize.ISO_A3, BrScanDocumentSizeSupport.A3, BrADFSupport.On)},
            {"MFC-6890CN", BH9Series(BrDeviceModelType.BHM9, BrMediaSize.ISO_A3, BrScanDocumentSizeSupport.A3, BrADFSupport.On)},
            {"MFC-5490CN", BH9Series(BrDeviceModelType.BHL9, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"MFC-5895CW", BH9Series(BrDeviceModelType.BHL9, BrMediaSize.ISO_A3, BrScanDocumentSizeSupport.A3, BrADFSupport.On)},
            {"DCP-365CN",  BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"DCP-373CW",  BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"DCP-375CW",  BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"DCP-377CW",  BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"DCP-390CN",  BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"DCP-391CN",  BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"DCP-395CN",  BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"DCP-593CW",  BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"DCP-595CN",  BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"DCP-595CW",  BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"DCP-597CW",  BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"MFC-253CW",  BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"MFC-255CW",  BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"MFC-257CW",  BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"MFC-295CN",  BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"MFC-495CN",  BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"MFC-495CW",  BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"MFC-695CDN", BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"MFC-795CW",  BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"MFC-935CDN", BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"MFC-J950DN", BH9Series(BrDeviceModelType.BHmini9e, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"DCP-J315W",  BH9Series(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"DCP-J515N",  BH9Series(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"DCP-J515W",  BH9Series(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"DCP-J715N",  BH9Series(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"DCP-J715W",  BH9Series(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"MFC-J265W",  BH9Series(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"MFC-J270W",  BH9Series(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"MFC-J410W",  BH9Series(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"MFC-J415W",  BH9Series(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"MFC-J615N",  BH9Series(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"MFC-J615W",  BH9Series(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"MFC-J630W",  BH9Series(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.On)},
            {"MFC-J850DN", BH9Series(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"MFC-J855DN", BH9Series(BrDeviceModelType.BHmini9e2, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"DCP-J140W", BH9Series(BrDeviceModelType.BH9e3, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrADFSupport.Off)},
            {"MFC-J6310W",  BHML11Series(BrDeviceModelType.BHM11, BrMediaSize.ISO_A3, BrScanDocumentSizeSupport.A3, BrScanDuplexSupport.Off, BrADFSupport.On)},
            {"MFC-J6510DW", BHML11Series(BrDeviceModelType.BHM11, BrMediaSize.ISO_A3, BrScanDocumentSizeSupport.A3, BrScanDuplexSupport.Off, BrADFSupport.On)},
            {"MFC-J6710DW", BHML11Series(BrDeviceModelType.BHM11, BrMediaSize.ISO_A3, BrScanDocumentSizeSupport.A3, BrScanDuplexSupport.Off, BrADFSupport.On)},
            {"MFC-J6710CDW",BHML11Series(BrDeviceModelType.BHM11, BrMediaSize.ISO_A3, BrScanDocumentSizeSupport.A3, BrScanDuplexSupport.Off, BrADFSupport.On)},
            {"MFC-J6910DW", BHML11Series(BrDeviceModelType.BHM11, BrMediaSize.ISO_A3, BrScanDocumentSizeSupport.A3, BrScanDuplexSupport.On, BrADFSupport.On)},
            {"MFC-J6910CDW",BHML11Series(BrDeviceModelType.BHM11, BrMediaSize.ISO_A3, BrScanDocumentSizeSupport.A3, BrScanDuplexSupport.On, BrADFSupport.On)},
            {"MFC-J5910DW", BHML11Series(BrDeviceModelType.BHL11, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrScanDuplexSupport.Off, BrADFSupport.On)},
            {"MFC-J5910CDW",BHML11Series(BrDeviceModelType.BHL11, BrMediaSize.ISO_A4, BrScanDocumentSizeSupport.A4, BrScanDuplexSupport.Off, BrADFSupport.On)},
            {"DCP-J525N",  BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.Off)},
            {"DCP-J525W",  BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.Off)},
            {"DCP-J725N",  BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.On)},
            {"DCP-J725DW", BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.On)},
            {"DCP-J925N",  BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.On)},
            {"DCP-J925DW", BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.On)},
            {"MFC-J280W",  BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.Off)},
            {"MFC-J430W",  BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.On)},
            {"MFC-J625DW", BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.On)},
            {"MFC-J635DW", BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.On)},
            {"MFC-J705D",  BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.Off)},
            {"MFC-J810DN", BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.Off)},
            {"MFC-J825N",  BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.On)},
            {"MFC-J825DW", BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.On)},
            {"MFC-J860DN", BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.Off)},
            {"MFC-J955DN", BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.On)},
            {"MFC-J275W",  BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.Off)},
            {"MFC-J425W",  BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.On)},
            {"MFC-J432W",  BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.On)},
            {"MFC-J435W",  BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.On)},
            {"MFC-J835DW", BHmini11Series(BrDeviceModelType.BHmini11, BrADFSupport.On)},
            {"DCP-J540N",  BHmini11Series(BrDeviceModelType.BHmini11dash, BrADFSupport.Off)},
            {"DCP-J740N",  BHmini11Series(BrDeviceModelType.BHmini11dash, BrADFSupport.On)},
            {"MFC-J840N",  BHmini11Series(BrDeviceModelType.BHmini11dash, BrADFSupport.On)},
            {"DCP-J940N",  BHmini11Series(BrDeviceModelType.BHmini11dash, BrADFSupport.On)},
            {"MFC-J960DN", BHmini11Series(BrDeviceModelType.BHmini11dash, BrADFSupport.On)},
            {"DCP-J4110DW",BHS13Series(BrADFSupport.Off)},
            {"DCP-J4210N", BHS13Series(BrADFSupport.Off)},
            {"DCP-J4215N", BHS13Series(BrADFSupport.Off)},
            {"MFC-J4310DW",BHS13Series(BrADFSupport.Off)},
            {"MFC-J4305DW",BHS13Series(BrADFSupport.Off)},
            {"MFC-J4315DW",BHS13Series(BrADFSupport.Off)},
            {"MFC-J4410DW",BHS13Series(BrADFSupport.On)},
            {"MFC-J4405DW",BHS13Series(BrADFSupport.On)},
            {"MFC-J4415DW",BHS13Series(BrADFSupport.On)},
            {"MFC-J4510DW",BHS13Series(BrADFSupport.On)},
            {"MFC-J4505DW",BHS13Series(BrADFSupport.On)},
            {"MFC-J4515DW",BHS13Series(BrADFSupport.On)},
            {"MFC-J4510N", BHS13Series(BrADFSupport.On)},
            {"MFC-J4610DW",BHS13Series(BrADFSupport.On)},
            {"MFC-J4605DW",BHS13Series(BrADFSupport.On)},
            {"MFC-J4615DW",BHS13Series(BrADFSupport.On)},
            {"MFC-J4710DW",BHS13Series(BrADFSupport.On)},
            {"MFC-J4810DN",BHS13Series(BrADFSupport.On)},
            {"MFC-J4910CDW",BHS13Series(BrADFSupport.On)},
            {"MFC-J2310", BHS13Series(BrADFSupport.Off)},
            {"MFC-J2510", BHS13Series(BrADFSupport.On)},

        };


        /// <summary>
        /// Resolves a model name to its stored spec. A null modelName throws at the Contains call.
        /// An empty string skips the prefix step and then misses the lookup. The returned object is
        /// the same instance that the dictionary holds, and its properties have public setters. A
        /// caller that modifies it changes what every later lookup for that name returns.
        /// </summary>
        public static BrDeviceSpec StoredDeviceInfo(string modelName)
        {
            // The prefix test is case-sensitive and needs the trailing space, so "Rendatix
            // MFC-J430W" matches but "RENDATIX MFC-J430W" or "RendatixMFC-J430W" do not and fall
            // through to a failed lookup.
            if (modelName.Contains("Rendatix "))
            {
                // Replace removes every occurrence of the prefix, not only a leading one; "Rendatix
                // MFC-J430W" becomes "MFC-J430W". No other trimming is done, so surrounding spaces
                // stay and make the lookup miss.
                modelName = modelName.Replace("Rendatix ", "");
            }
            // The lookup is exact. With the prefix stripped, a name matches only if it is
            // identical to a key, character for character. A lowercase version of a stored name,
            // or one with a trailing space, returns null. Checking first keeps the indexer below
            // from throwing KeyNotFoundException for an unknown name.
            if (BrStoredDeviceMasterSpec.ContainsKey(modelName))
            {
                // Returns the shared entry itself, not a copy.
                return BrStoredDeviceMasterSpec[modelName];
            }

            // Null signals an unknown model, so callers need a null check before reading
            // DeviceType, PrinterSpec or ScannerSpec.
            return null;
        }
    }
}
