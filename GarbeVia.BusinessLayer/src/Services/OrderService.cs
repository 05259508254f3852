/*
 * Turns a roofing order into printable and shareable outputs and persists orders. PDF offers are
 * assembled with iTextSharp from nested tables built by small helpers; spreadsheet exports read a
 * template file next to the assembly, fill shared placeholders through ResolveXlsString and then
 * splice in generated product rows. Orders are saved to and loaded from files, streams and the
 * local database through BinaryFormatter and TransferOrder, and metadata rows go through the
 * entity context or a direct SQL CE query. Static fonts and image paths are computed once from the
 * assembly location. The special-offer grouping list and the internet-check result are
 * per-instance state that later calls depend on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Data.SqlServerCe;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Text;
using System.Windows;
using System.Windows.Media;
using iTextSharp.text;
using iTextSharp.text.pdf;
using GarbeVia.BusinessLayer.Calculables;
using GarbeVia.BusinessLayer.Comparers;
using GarbeVia.BusinessLayer.Model;
using GarbeVia.BusinessLayer.Repositories;
using GarbeVia.BusinessLayer.Sides;
using GarbeVia.BusinessLayer.Synchronization;
using GarbeVia.BusinessLayer.Themes;
using DataTable2Excel.Operations;

namespace GarbeVia.BusinessLayer.Services
{
    /// <summary>
    /// Service behind IOrderService. Besides the export builders it keeps two kinds of mutable
    /// state: the special-offer group list, which GetSpecialOfferTable rebuilds and
    /// CanProductBePlacedIntoSpecialOfferTable consumes, and the cached connectivity result used by
    /// IsConnectedToInternet and SendEmail.
    /// </summary>
    internal class OrderService : IOrderService, IService
    {
        #region Private members

        /// <summary>
        /// Static cache shared by every instance. It is filled the first time the entities property
        /// is read and then kept, so it always holds the first DataContext seen. Many methods
        /// further down use AppContext.Current.DataContext directly rather than this field.
        /// </summary>
        private static GarbeViaEntities _entities;
        /// <summary>
        /// Lists of catalog numbers that should share a single row in the special-offer table.
        /// Entries are overwritten with "x" as members get placed, so the list is only valid for
        /// one table build. GetSpecialOfferTable recreates it at the start of each build.
        /// </summary>
        private List<string[]> specialOfferGroups;
        /// <summary>
        /// Result of the most recent connectivity probe. IsConnectedToInternet returns it unchanged
        /// until a minute has passed since the last probe.
        /// </summary>
        private bool isConnectedToInternet;

        /// <summary>
        /// The font file path is the assembly location with the DLL file name removed, which leaves
        /// the directory with its trailing separator, plus the file name. Fonts use code page 1250
        /// and are embedded (the true flag). Because this runs in a static initializer, a missing
        /// font file makes the type fail to initialize, and no export can run.
        /// </summary>
        private static BaseFont tahoma = BaseFont.CreateFont(
            Assembly.GetExecutingAssembly().Location.Replace("GarbeVia.BusinessLayer.dll", "") + "tahoma.ttf", BaseFont.CP1250,
                                                      true);
        /// <summary>
        /// Serif font, used only for the justified prose paragraphs through defaultTalkingFont.
        /// </summary>
        private static BaseFont georgia = BaseFont.CreateFont(
            Assembly.GetExecutingAssembly().Location.Replace("GarbeVia.BusinessLayer.dll", "") + "georgia.ttf",
            BaseFont.CP1250,
            true);

        /// <summary>
        /// Font sizes are in PDF points. The 7pt pair is used for table headers in the discount
        /// table, the 8pt contact fonts for most body text, and the 6pt fonts for the dense
        /// special-offer product rows.
        /// </summary>
        private static Font defaultPdfFont = new Font(tahoma, 7.0f);
        private static Font defaultPdfThickFont = new Font(tahoma, 7.0f, Font.BOLD);

        private static Font titlePdfFont = new Font(tahoma, 12.0f);
        private static Font titlePdfPriceFont = new Font(tahoma, 8.0f);
        /// <summary>
        /// White bold 16pt text. It is readable only on the dark green background of the
        /// total-savings row in GetSpecialOfferTable.
        /// </summary>
        private static Font totalDiscountWhiteFont = new Font(tahoma, 16.0f, Font.BOLD, BaseColor.White);

        private static Font contactsPdfFont = new Font(tahoma, 8.0f);
        private static Font contactsThickPdfFont = new Font(tahoma, 8.0f, Font.BOLD);
        private static Font contactsUnderlinePdfFont = new Font(tahoma, 8.0f, Font.UNDERLINE);

        private static Font defaultTalkingFont = new Font(georgia, 8.0f);

        /// <summary>
        /// Bold and underlined, combined with a bitwise OR of the style flags. Used for the
        /// category title in GetProductTableHeader.
        /// </summary>
        private static Font defaultProductTableHeaderFont = new Font(tahoma, 11.0f, Font.BOLD | Font.UNDERLINE);

        private static Font discountTableSmallBoldFont = new Font(tahoma, 6.0f, Font.BOLD);
        private static Font discountTableSmallFont = new Font(tahoma, 6.0f);
        /// <summary>
        /// White 6pt text, used for the discount figure of first-category products, which sit on a
        /// dark green background.
        /// </summary>
        private static Font discountTableSmallWhiteFont = new Font(tahoma, 6.0f, Font.NORMAL, BaseColor.White); 

        /// <summary>
        /// These image paths are built the same way as the font paths. The logo is used by
        /// GetHeaderPdfTable, the directory prefix by GetSnowProtectionTable for the placement
        /// scheme images, and the title image by GetSpecialOfferTable.
        /// </summary>
        private static string betaLogoImagePath = Assembly.GetExecutingAssembly().Location.Replace("GarbeVia.BusinessLayer.dll", "") + "img\\betaLogo.png";
        private static string imageDirectoryPath = Assembly.GetExecutingAssembly().Location.Replace("GarbeVia.BusinessLayer.dll", "") + "img\\";
        private static string investorExtendedTableTitle = Assembly.GetExecutingAssembly().Location.Replace("GarbeVia.BusinessLayer.dll", "") + "img\\title.jpg";

        #endregion

        #region Private properties

        /// <summary>
        /// Lazy accessor for the cached context. The first read copies
        /// AppContext.Current.DataContext into the static field, and later reads return that same
        /// object.
        /// </summary>
        private static GarbeViaEntities entities
        {
            get
            {
                if (_entities == null)
                    _entities = AppContext.Current.DataContext;
                return _entities;
            }
        }

        #endregion

        #region IService methods

        /// <summary>
        /// Fixed name under which the service identifies itself through IService.
        /// </summary>
        public string Name
        {
            get { return "OrderService"; }
        }

        #endregion

        #region IOrderService methdos (some)

        /// <summary>
        /// Matches localizations by comparing culture name strings rather than by key, and
        /// materializes the result into a list. An unknown culture yields an empty list.
        /// </summary>
        public ICollection<BuildingTypeLocalization> GetAllBuildingTypeLocalizations(LocalizationCulture localization)
        {
            return entities.BuildingTypeLocalizations.Where(item => item.LocalizationCulture.Name == localization.Name).ToList();
        }

        /// <summary>
        /// First() throws InvalidOperationException when no localization exists for that culture
        /// and building type. ResolveXlsString and GetOrderInformationPdfTable call this without a
        /// guard, so in that case the whole export fails.
        /// </summary>
        public BuildingTypeLocalization GetBuildingTypeLocalization(LocalizationCulture localization, BuildingType buildingType)
        {
            return entities.BuildingTypeLocalizations.Where(item => item.LocalizationCulture.Name == localization.Name && item.BuildingTypeId == buildingType.BuildingTypeId).First();
        }

        /// <summary>
        /// Display-category counterpart of GetBuildingTypeLocalization. It matches the culture by
        /// name and the category by DisplayCategoryId, and it throws in the same way when nothing
        /// matches.
        /// </summary>
        public ProductDisplayCategoriesLocalization GetProductDisplayCategoryLocalization(LocalizationCulture localization, ProductDisplayCategory productDisplayCategory)
        {
            return entities.ProductDisplayCategoriesLocalizations.Where(item => item.LocalizationCulture.Name == localization.Name && item.ProductDisplayCategory.DisplayCategoryId == productDisplayCategory.DisplayCategoryId).First();
        }

        /// <summary>
        /// Returns every product family in the context without filtering.
        /// </summary>
        public ICollection<ProductFamily> GetAllProductFamilies()
        {
            return entities.ProductFamilies.ToList();
        }

        #endregion

        #region IOrderService methdos (export)

        #region PDF and XLS string resolvers

        /// <summary>
        /// Fills the placeholders shared by all spreadsheet templates through a chain of
        /// string.Replace calls. Each call replaces every occurrence of its token, and a token that
        /// is not in the template leaves it unchanged, so one resolver serves the XML and the
        /// 2000-style templates. Every token includes both braces, so a pair like {pricelistText}
        /// and {pricelistText2} cannot match each other. Row and total tokens such as {FirstRows}
        /// and {totalPrice} are left for the calling export method.
        /// </summary>
        private string ResolveXlsString(string blankTemplate, Order order)
        {
            // The sheet name is the Offer literal, a space and the order number.
            blankTemplate = blankTemplate.Replace("{sheetName}", Literals.Offer + " " + order.OrderNumber);
            blankTemplate = blankTemplate.Replace("{title}", Literals.FreeCustomerService);
            blankTemplate = blankTemplate.Replace("{subTitle}", Literals.CalculationOfCosts);
            blankTemplate = blankTemplate.Replace("{betaCompanyName}", "Sample Roofing a.s.");
            blankTemplate = blankTemplate.Replace("{supplier}", Literals.Supplier);

            blankTemplate = blankTemplate.Replace("{logoAndContacts}", Literals.LogoAndContacts);

            blankTemplate = blankTemplate.Replace("{betaFirstAddressRow}", Literals.GarbeViaAddress1);
            blankTemplate = blankTemplate.Replace("{betaSecondAddressRow}", Literals.GarbeViaAddress2);

            blankTemplate = blankTemplate.Replace("{betaFirstPhoneRow}", Literals.GarbeViaPhone1);
            blankTemplate = blankTemplate.Replace("{betaSecondPhoneRow}", Literals.GarbeViaPhone2);

            blankTemplate = blankTemplate.Replace("{betaEmailRow}", Literals.GarbeViaEmail);
            blankTemplate = blankTemplate.Replace("{betaEmailValue}", Literals.GarbeViaEmailValue);

            blankTemplate = blankTemplate.Replace("{betaInternetRow}", Literals.GarbeViaInternetValue);
            blankTemplate = blankTemplate.Replace("{betaInternetValue}", Literals.GarbeViaInternetLink);

            blankTemplate = blankTemplate.Replace("{contactsTitle}", Literals.Contacts);

            // Uses the throwing lookup, so a building type without a localization for the
            // interface culture stops the export at this point.
            blankTemplate = blankTemplate.Replace("{buildingType}", GetBuildingTypeLocalization(order.InterfaceCulture, order.BuildingType).BuildingTypeName);
            // The building location and the investor's name, phone and email are the only values
            // passed through SecurityElement.Escape, which turns <, >, &, quotes and apostrophes
            // into XML entities before they go into the markup.
            blankTemplate = blankTemplate.Replace("{buildingLocation}", SecurityElement.Escape(order.BuildingLocation));
            blankTemplate = blankTemplate.Replace("{orderNumberTitle}", Literals.OrderNumber);
            blankTemplate = blankTemplate.Replace("{orderNumber}", order.OrderNumber);
            blankTemplate = blankTemplate.Replace("{investorName}", SecurityElement.Escape(order.Investor.Name));

            blankTemplate = blankTemplate.Replace("{productFamilyTitle}", Literals.ProductFamily);
            blankTemplate = blankTemplate.Replace("{productFamily}", order.ProductFamily.Name);
            blankTemplate = blankTemplate.Replace("{investorPhone}", SecurityElement.Escape(order.Investor.PhoneNumber));

            blankTemplate = blankTemplate.Replace("{productCategoryTitle}", Literals.ProductCategory);
            blankTemplate = blankTemplate.Replace("{productCategory}", order.ProductCategory.Name);
            blankTemplate = blankTemplate.Replace("{investorEmail}", SecurityElement.Escape(order.Investor.Email));

            blankTemplate = blankTemplate.Replace("{productDisplayCategoryTitle}", Literals.ProductDisplayCategory);
            blankTemplate = blankTemplate.Replace("{productDisplayCategory}", GetProductDisplayCategoryLocalization(order.InterfaceCulture, order.ProductDisplayCategory).CategoryName);

            blankTemplate = blankTemplate.Replace("{calculantTitle}", Literals.ExtendedPdfUser);
            // AppContext.Current.User may be null. In that case the name falls back to the
            // UnknownUser literal, and the phone and email below become empty strings.
            blankTemplate = blankTemplate.Replace("{calculantName}", (AppContext.Current.User != null) ? AppContext.Current.User.Name + " " + AppContext.Current.User.Surname : Literals.UnknownUser);
            blankTemplate = blankTemplate.Replace("{calculantPhoneTitle}", "Tel.:");
            blankTemplate = blankTemplate.Replace("{calculantPhone}", (AppContext.Current.User != null) ? AppContext.Current.User.PhoneNumber : "");
            blankTemplate = blankTemplate.Replace("{calculantEmailTitle}", "Email:");
            blankTemplate = blankTemplate.Replace("{calculantEmail}", (AppContext.Current.User != null) ? AppContext.Current.User.Email : "");

            blankTemplate = blankTemplate.Replace("{betaRegionalManagerTitle}", Literals.RegionalManager);
            blankTemplate = blankTemplate.Replace("{betaRegionalManagerPhoneTitle}", "Tel.:");
            // When UseCustomRegionalManager is set, the custom phone and email from the order are
            // used. Otherwise both come from BetaRegionalManager, which must then be non-null.
            blankTemplate = blankTemplate.Replace("{betaRegionalManagerPhone}", (order.UseCustomRegionalManager) ? order.CustomRegionalManagerPhone : order.BetaRegionalManager.PhoneNumber);
            blankTemplate = blankTemplate.Replace("{betaRegionalManagerEmailTitle}", "Email:");
            blankTemplate = blankTemplate.Replace("{betaRegionalManagerEmail}", (order.UseCustomRegionalManager) ? order.CustomRegionalManagerEmail : order.BetaRegionalManager.Email);

            // The distributor's fields are inserted exactly as stored. The phone and fax rows get
            // fixed "Tel.:" and "Fax.:" prefixes here, while the email row carries its prefix and
            // the value token carries the plain address.
            blankTemplate = blankTemplate.Replace("{supplierCompanyName}", order.Distributor.Name);
            blankTemplate = blankTemplate.Replace("{supplierFirstAddressRow}", order.Distributor.StreetName); 
            blankTemplate = blankTemplate.Replace("{supplierSecondAddressRow}", order.Distributor.PostalCode + " " + order.Distributor.City);
            
            blankTemplate = blankTemplate.Replace("{supplierFirstPhoneRow}", "Tel.: " + order.Distributor.PhoneNumber);
            blankTemplate = blankTemplate.Replace("{supplierSecondPhoneRow}", "Fax.: " + order.Distributor.FaxNumber);

            blankTemplate = blankTemplate.Replace("{supplierEmailRow}", "Email: " + order.Distributor.Email);
            blankTemplate = blankTemplate.Replace("{supplierEmailValue}", order.Distributor.Email);

            blankTemplate = blankTemplate.Replace("{supplierInternetValue}", order.Distributor.WebAddress);
            blankTemplate = blankTemplate.Replace("{supplierInternetRow}", order.Distributor.WebAddress);
            
            // SharePercentage is formatted with the current culture, so its decimal separator
            // follows the machine settings.
            blankTemplate = blankTemplate.Replace("{projectantShare}", order.Projectant.SharePercentage.ToString());

            blankTemplate = blankTemplate.Replace("{section1}", Literals.section1);
            blankTemplate = blankTemplate.Replace("{section2}", Literals.section2);
            blankTemplate = blankTemplate.Replace("{section3}", Literals.section3);

            blankTemplate = blankTemplate.Replace("{noVAT}", Literals.noVAT);
            // Produces, for example, "label (21%)" when ValueAddedTaxPercentage is 21, where label
            // is the yesVAT literal.
            blankTemplate = blankTemplate.Replace("{yesVAT}", string.Format("{0} ({1}%)", Literals.yesVAT, order.ValueAddedTaxPercentage.ToString()));
            blankTemplate = blankTemplate.Replace("{catNum}", Literals.catNum);
            blankTemplate = blankTemplate.Replace("{itemName}", Literals.itemName);
            blankTemplate = blankTemplate.Replace("{itemMeasure}", Literals.itemMeasure);
            blankTemplate = blankTemplate.Replace("{itemPrice}", Literals.itemPrice);
            blankTemplate = blankTemplate.Replace("{itemDiscount}", Literals.itemDiscount);
            blankTemplate = blankTemplate.Replace("{itemTotal}", Literals.itemTotal);
            blankTemplate = blankTemplate.Replace("{total}", Literals.Total);
            blankTemplate = blankTemplate.Replace("{itemCountText}", Literals.itemCount);
            blankTemplate = blankTemplate.Replace("{provision}", Literals.provision);

            // Thirty-five numbered text blocks, each copied from the matching Literals entry.
            blankTemplate = blankTemplate.Replace("{investor1}", Literals.investor1);
            blankTemplate = blankTemplate.Replace("{investor2}", Literals.investor2);
            blankTemplate = blankTemplate.Replace("{investor3}", Literals.investor3);
            blankTemplate = blankTemplate.Replace("{investor4}", Literals.investor4);
            blankTemplate = blankTemplate.Replace("{investor5}", Literals.investor5);
            blankTemplate = blankTemplate.Replace("{investor6}", Literals.investor6);
            blankTemplate = blankTemplate.Replace("{investor7}", Literals.investor7);
            blankTemplate = blankTemplate.Replace("{investor8}", Literals.investor8);
            blankTemplate = blankTemplate.Replace("{investor9}", Literals.investor9);
            blankTemplate = blankTemplate.Replace("{investor10}", Literals.investor10);
            blankTemplate = blankTemplate.Replace("{investor11}", Literals.investor11);
            blankTemplate = blankTemplate.Replace("{investor12}", Literals.investor12);
            blankTemplate = blankTemplate.Replace("{investor13}", Literals.investor13);
            blankTemplate = blankTemplate.Replace("{investor14}", Literals.investor14);
            blankTemplate = blankTemplate.Replace("{investor15}", Literals.investor15);
            blankTemplate = blankTemplate.Replace("{investor16}", Literals.investor16);
            blankTemplate = blankTemplate.Replace("{investor17}", Literals.investor17);
            blankTemplate = blankTemplate.Replace("{investor18}", Literals.investor18);
            blankTemplate = blankTemplate.Replace("{investor19}", Literals.investor19);
            blankTemplate = blankTemplate.Replace("{investor20}", Literals.investor20);
            blankTemplate = blankTemplate.Replace("{investor21}", Literals.investor21);
            blankTemplate = blankTemplate.Replace("{investor22}", Literals.investor22);
            blankTemplate = blankTemplate.Replace("{investor23}", Literals.investor23);
            blankTemplate = blankTemplate.Replace("{investor24}", Literals.investor24);
            blankTemplate = blankTemplate.Replace("{investor25}", Literals.investor25);
            blankTemplate = blankTemplate.Replace("{investor26}", Literals.investor26);
            blankTemplate = blankTemplate.Replace("{investor27}", Literals.investor27);
            blankTemplate = blankTemplate.Replace("{investor28}", Literals.investor28);
            blankTemplate = blankTemplate.Replace("{investor29}", Literals.investor29);
            blankTemplate = blankTemplate.Replace("{investor30}", Literals.investor30);
            blankTemplate = blankTemplate.Replace("{investor31}", Literals.investor31);
            blankTemplate = blankTemplate.Replace("{investor32}", Literals.investor32);
            blankTemplate = blankTemplate.Replace("{investor33}", Literals.investor33);
            blankTemplate = blankTemplate.Replace("{investor34}", Literals.investor34);
            blankTemplate = blankTemplate.Replace("{investor35}", Literals.investor35);

            blankTemplate = blankTemplate.Replace("{angleText}", Literals.angleText);

            blankTemplate = blankTemplate.Replace("{snowText}", Literals.snowText);
            blankTemplate = blankTemplate.Replace("{pricelistText}", Literals.pricelistText);
            blankTemplate = blankTemplate.Replace("{pricelistText2}", Literals.pricelistText2);
            blankTemplate = blankTemplate.Replace("{pricelistText3}", Literals.pricelistText3);
            blankTemplate = blankTemplate.Replace("{palettesText}", Literals.palettesText);
            blankTemplate = blankTemplate.Replace("{contactsText}", Literals.contactsText);

            blankTemplate = blankTemplate.Replace("{roofParams}", Literals.roofParams);
            blankTemplate = blankTemplate.Replace("{totalAreaText}", Literals.totalAreaText);
            blankTemplate = blankTemplate.Replace("{ridgesText}", Literals.ridgesText);
            blankTemplate = blankTemplate.Replace("{edgesText}", Literals.edgesText);
            blankTemplate = blankTemplate.Replace("{valleysText}", Literals.valleysText);
            blankTemplate = blankTemplate.Replace("{guttersText}", Literals.gutterText);
            blankTemplate = blankTemplate.Replace("{gableLeftText}", Literals.gableLeftText);
            blankTemplate = blankTemplate.Replace("{gableRightText}", Literals.gableRightText);
            blankTemplate = blankTemplate.Replace("{noteText}", Literals.noteText);
            blankTemplate = blankTemplate.Replace("{calculantText}", Literals.calculantText);

            // The tokens from here down include labels that some templates do not contain. A token
            // that is absent is simply not replaced.
            blankTemplate = blankTemplate.Replace("{paperNumber}", Literals.ExtendedPdfOrderNumber);
            blankTemplate = blankTemplate.Replace("{lenote}", Literals.lenote);
            blankTemplate = blankTemplate.Replace("{onDay}", Literals.onDay);
            blankTemplate = blankTemplate.Replace("{snowWarning1}", Literals.SnowWarning1);
            blankTemplate = blankTemplate.Replace("{snowWarning2}", Literals.SnowWarning2);

            // Phone rows used only by the 2000-style templates. In the XML templates these tokens
            // are absent, so the calls change nothing there.
            blankTemplate = blankTemplate.Replace("{betaFirstPhoneRow_Excel2000}", Literals.Phone1);
            blankTemplate = blankTemplate.Replace("{betaSecondPhoneRow_Excel2000}", Literals.Phone2);
            blankTemplate = blankTemplate.Replace("{betaThirdPhoneRow_Excel2000}", Literals.Phone3);
            blankTemplate = blankTemplate.Replace("{betaFourthPhoneRow_Excel2000}", Literals.Phone4);
            blankTemplate = blankTemplate.Replace("{betaFifthPhoneRow_Excel2000}", Literals.Phone5);
            blankTemplate = blankTemplate.Replace("{betaSixthPhoneRow_Excel2000}", Literals.Phone6);
            blankTemplate = blankTemplate.Replace("{betaSeventhPhoneRow_Excel2000}", Literals.Phone7);

            // Simplified orders take their angle from the first entry of Roof.Angles.
            // FirstOrDefault gives the element type's default value when that list is empty. Other
            // orders use the single RoofAngle value. Either value is formatted with the current
            // culture.
            if (order.OrderType == OrderTypes.SimplifiedOrder)
                blankTemplate = blankTemplate.Replace("{roofAngle}", order.Roof.Angles.FirstOrDefault().ToString());
            else
                blankTemplate = blankTemplate.Replace("{roofAngle}", order.RoofAngle.ToString());

            return blankTemplate; 
        }

        #endregion

        #region PDF helpers

        /// <summary>
        /// Mutates the table passed in and returns that same object. The default cell becomes
        /// borderless and the total width is locked to 540pt, so relative column widths are scaled
        /// to fill 540pt: columns of 130/280/130 keep those sizes, while 12/30/… become proportions
        /// of 540. Callers that set TotalWidth afterwards override the 540.
        /// </summary>
        private PdfPTable GetDefaultPdfTable(PdfPTable normalTable)
        {
            normalTable.DefaultCell.BorderWidth = 0.0f;
            normalTable.TotalWidth = 540.0f;
            normalTable.LockedWidth = true;
            normalTable.SpacingAfter = 0.0f;
            normalTable.DefaultCell.BorderWidth = 0.0f;
            return normalTable;
        }

        /// <summary>
        /// A text cell on the default base, with the phrase set in the given font.
        /// </summary>
        private PdfPCell GetDefaultPdfCell(string text, Font usedFont)
        {
            PdfPCell result = GetDefaultPdfCell();
            result.Phrase = new Phrase(text, usedFont);
            return result;
        }

        /// <summary>
        /// Same as the plain text cell but right-aligned. It is used for values, amounts and labels
        /// that must sit flush right.
        /// </summary>
        private PdfPCell GetDefaultRightContentAlignedPdfCell(string text, Font usedFont)
        {
            PdfPCell result = GetDefaultPdfCell(text, usedFont);
            result.HorizontalAlignment = Element.ALIGN_RIGHT;
            return result;
        }

        /// <summary>
        /// Base for every cell helper in the class: no border, left and bottom alignment, and 2pt
        /// bottom padding. Helpers that need borders or other alignment start from this and
        /// override those properties.
        /// </summary>
        private PdfPCell GetDefaultPdfCell()
        {
            PdfPCell result = new PdfPCell();
            result.BorderWidth = 0.0f;
            result.HorizontalAlignment = Element.ALIGN_LEFT;
            result.VerticalAlignment = Element.ALIGN_BOTTOM;
            result.PaddingBottom = 2.0f;
            return result;

        }

        /// <summary>
        /// Header style for the discount table: 1pt border, pale yellow background (255,255,153),
        /// and text centred both horizontally and vertically.
        /// </summary>
        private PdfPCell GetDefaultDiscountTableHeaderCell(string text, Font usedFont)
        {
            PdfPCell headerCell = GetDefaultPdfCell(text, usedFont);
            headerCell.HorizontalAlignment = Element.ALIGN_CENTER;
            headerCell.BorderWidth = 1.0f;
            headerCell.BackgroundColor = new BaseColor(255, 255, 153);
            headerCell.VerticalAlignment = Element.ALIGN_MIDDLE;
            return headerCell;
        }

        /// <summary>
        /// Spans all eight columns of the discount-table layout and is left-aligned, so it reads as
        /// a section title above that category's product rows.
        /// </summary>
        private PdfPCell GetDefaultDiscountTableCategoryHeader(string text)
        {
            PdfPCell headerCell = GetDefaultDiscountTableHeaderCell(text, defaultPdfThickFont);
            headerCell.Colspan = 8;
            headerCell.HorizontalAlignment = Element.ALIGN_LEFT;
            return headerCell;
        }

        /// <summary>
        /// Wraps a justified paragraph with 9.4pt leading in the base cell. The text is added as an
        /// element, so the paragraph's own alignment governs it rather than the cell's alignment
        /// settings.
        /// </summary>
        private PdfPCell GetDefaultPdfTalkingCell(string text)
        {
            PdfPCell result = GetDefaultPdfCell();
            Paragraph paragraph = new Paragraph(9.4f, text, defaultTalkingFont);
            paragraph.Alignment = Element.ALIGN_JUSTIFIED;
            result.AddElement(paragraph);
            return result;
        }

        /// <summary>
        /// First-page header with three columns of 130/280/130pt, which add up to the locked 540pt.
        /// The left column holds the logo, the middle column the title block, and the right column
        /// the distributor logo. The logo file is read from disk on every call.
        /// </summary>
        private PdfPTable GetHeaderPdfTable(Distributor distributor)
        {
            PdfPTable headerTable = GetDefaultPdfTable(new PdfPTable(new float[] {130.0f, 280.0f, 130.00f} ));

            Image betaLogoImage = Image.GetInstance(betaLogoImagePath);
            betaLogoImage.Alignment = Image.ALIGN_LEFT;
            // ScaleToFit keeps the aspect ratio within a 123×72pt box, so wide and tall logos both
            // fit the column.
            betaLogoImage.ScaleToFit(123.0f, 72.0f);

            PdfPCell betaLogoCell = GetDefaultPdfCell();
            betaLogoCell.PaddingRight = 50.0f;
            betaLogoCell.AddElement(betaLogoImage);

            // One-column title block with the service title, the calculation subtitle and an empty
            // spacer row. It is centred inside the middle cell.
            PdfPTable subTable = new PdfPTable(1);
            subTable = GetDefaultPdfTable(subTable);
            subTable.TotalWidth = 280.0f;
            subTable.HorizontalAlignment = Element.ALIGN_CENTER;
            subTable.AddCell(GetDefaultPdfCell(Literals.FreeCustomerServiceSmall, titlePdfFont));
            subTable.AddCell(GetDefaultPdfCell(Literals.CalculationOfCosts, defaultPdfFont));
            subTable.AddCell(GetDefaultPdfCell(string.Empty, defaultPdfFont));

            headerTable.AddCell(betaLogoCell);

            PdfPCell subTableCell = GetDefaultPdfCell();
            subTableCell.VerticalAlignment = Element.ALIGN_BOTTOM;
            subTableCell.HorizontalAlignment = Element.ALIGN_CENTER;
            subTableCell.AddElement(subTable);

            headerTable.AddCell(subTableCell);

            // The distributor logo is added only when DistributorLogo is set. When it is missing,
            // CompleteRow below pads the third column with an empty default cell.
            if (distributor.DistributorLogo != null)
            {
                Image distributorLogo = Image.GetInstance(distributor.GetDistributorLogoAsStream());
                distributorLogo.Alignment = Image.ALIGN_RIGHT;
                distributorLogo.ScaleToFit(123.0f, 72.0f);

                PdfPCell distributorCell = GetDefaultPdfCell();
                distributorCell.PaddingLeft = 50.0f;
                distributorCell.AddElement(distributorLogo);

                headerTable.AddCell(distributorCell);
            }


            // Pads any missing cells so the row is complete and gets rendered.
            headerTable.CompleteRow();

            return headerTable;
        }

        /// <summary>
        /// Two equal columns of 270pt each. The left column lists the company contact rows from
        /// Literals. The right column is a nested 55/208pt table: a right-aligned, underlined
        /// "Distributor" label on the left, and on the right a bordered box with the distributor's
        /// name, address, phone, fax, email and web address.
        /// </summary>
        private PdfPTable GetContactsPdfTable(Distributor distributor)
        {
            PdfPTable tableData = new PdfPTable(2);
            tableData = GetDefaultPdfTable(tableData);

            PdfPTable betaCompanyData = new PdfPTable(1);
            betaCompanyData = GetDefaultPdfTable(betaCompanyData);
            betaCompanyData.TotalWidth = 250.0f;
            betaCompanyData.AddCell(GetDefaultPdfCell(Literals.GarbeViaCompanyName, contactsThickPdfFont));
            betaCompanyData.AddCell(GetDefaultPdfCell(Literals.GarbeViaAddress1, contactsPdfFont));
            betaCompanyData.AddCell(GetDefaultPdfCell(Literals.GarbeViaAddress2, contactsPdfFont));
            betaCompanyData.AddCell(GetDefaultPdfCell(Literals.GarbeViaPhone1, contactsPdfFont));
            betaCompanyData.AddCell(GetDefaultPdfCell(Literals.GarbeViaPhone2, contactsPdfFont));
            betaCompanyData.AddCell(GetDefaultPdfCell(Literals.GarbeViaEmail, contactsPdfFont));
            betaCompanyData.AddCell(GetDefaultPdfCell(Literals.GarbeViaInternet, contactsPdfFont));

            PdfPTable outerTable = new PdfPTable(new float[]{55.0f, 208.0f});
            outerTable = GetDefaultPdfTable(outerTable);
            outerTable.TotalWidth = 263.0f;

            PdfPTable distributorData = new PdfPTable(1);
            distributorData = GetDefaultPdfTable(distributorData);
            distributorData.TotalWidth = 208.0f;
            distributorData.AddCell(GetDefaultPdfCell(distributor.Name, contactsThickPdfFont));
            distributorData.AddCell(GetDefaultPdfCell(distributor.StreetName, contactsPdfFont));
            distributorData.AddCell(GetDefaultPdfCell(distributor.PostalCode + " " + distributor.City, contactsPdfFont));
            // The phone and fax rows both use the same "Tel/Fax.:" prefix.
            distributorData.AddCell(GetDefaultPdfCell("Tel/Fax.: " + distributor.PhoneNumber, contactsPdfFont));
            distributorData.AddCell(GetDefaultPdfCell("Tel/Fax.: " + distributor.FaxNumber, contactsPdfFont));
            distributorData.AddCell(GetDefaultPdfCell("Email: " + distributor.Email, contactsPdfFont));
            distributorData.AddCell(GetDefaultPdfCell("Internet: " + distributor.WebAddress, contactsPdfFont));

            PdfPCell distributorTableCell = GetDefaultPdfCell();
            distributorTableCell.BorderWidth = 1.0f;
            distributorTableCell.AddElement(distributorData);

            PdfPCell distributorHeader = GetDefaultRightContentAlignedPdfCell(Literals.Distributor, contactsUnderlinePdfFont);
            // Aligns the label to the top, so it lines up with the first line of the bordered box
            // and not with its bottom.
            distributorHeader.VerticalAlignment = Element.ALIGN_TOP;

            outerTable.AddCell(distributorHeader);
            outerTable.AddCell(distributorTableCell);

            PdfPCell betaCell = GetDefaultPdfCell();
            betaCell.AddElement(betaCompanyData);

            PdfPCell distributorCell = GetDefaultPdfCell();
            distributorCell.AddElement(outerTable);

            tableData.AddCell(betaCell);
            tableData.AddCell(distributorCell);

            // Both columns are already filled, so this call only makes sure the row is completed.
            tableData.CompleteRow();

            return tableData;
        }

        /// <summary>
        /// A two-column table that gets only one cell, the underlined Contacts caption. CompleteRow
        /// fills the second column with an empty cell, and the 10pt before and 5pt after set the
        /// gap around the caption.
        /// </summary>
        private PdfPTable GetTitleTable()
        {
            PdfPTable tableData = new PdfPTable(2);
            tableData = GetDefaultPdfTable(tableData);
            tableData.SpacingBefore = 10.0f;
            tableData.SpacingAfter = 5.0f;

            PdfPTable temporaryTable = new PdfPTable(1);
            temporaryTable = GetDefaultPdfTable(temporaryTable);
            temporaryTable.TotalWidth = 250.0f;
            temporaryTable.AddCell(GetDefaultPdfCell(Literals.Contacts, contactsUnderlinePdfFont));

            tableData.AddCell(temporaryTable);
            tableData.CompleteRow();

            return tableData;
        }

        /// <summary>
        /// Three columns of 208/54/263pt, which add up to 525pt and are scaled to the locked 540pt.
        /// The left column is a bordered box with the building type and location, then the
        /// investor's name, phone and email. The middle column is an empty spacer. The right column
        /// stacks the order number box above the product family and category details.
        /// </summary>
        private PdfPTable GetOrderInformationPdfTable(Order order)
        {
            PdfPTable tempTable = new PdfPTable(new float[]{ 208.0f, 54.0f, 263.00f});
            tempTable = GetDefaultPdfTable(tempTable);

            PdfPTable leftTable = new PdfPTable(1);
            leftTable = GetDefaultPdfTable(leftTable);
            leftTable.TotalWidth = 208.0f;
            // Uses the throwing building-type lookup. The location is inserted unescaped, which is
            // fine for a PDF phrase.
            leftTable.AddCell(GetDefaultPdfCell(string.Format("{0} - {1}", GetBuildingTypeLocalization(order.InterfaceCulture, order.BuildingType).BuildingTypeName, order.BuildingLocation), contactsPdfFont));
            leftTable.AddCell(GetDefaultPdfCell(order.Investor.Name, contactsPdfFont));
            leftTable.AddCell(GetDefaultPdfCell(order.Investor.PhoneNumber, contactsPdfFont));
            leftTable.AddCell(GetDefaultPdfCell(order.Investor.Email, contactsPdfFont));

            // Empty last row that adds space at the bottom of the bordered box.
            leftTable.AddCell(GetDefaultPdfCell(string.Empty, contactsPdfFont));

            // left table wrapped into cell
            PdfPCell leftCell = GetDefaultPdfCell();
            leftCell.BorderWidth = 1.0f;
            leftCell.PaddingLeft = 20.0f;
            leftCell.AddElement(leftTable);

            // right table
            PdfPTable rightTable = new PdfPTable(new float[] { 55.0f, 208.0f });
            rightTable = GetDefaultPdfTable(rightTable);
            rightTable.TotalWidth = 263.0f;

            // The right table's first column is 55pt. Its four cells form two rows: a blank cell,
            // then the bordered order-number box, then a blank cell, then the product details. The
            // blanks indent both boxes to line up with the distributor box above.
            rightTable.AddCell(GetDefaultPdfCell(string.Empty, contactsPdfFont));

            PdfPTable orderNumberTable = new PdfPTable(2);
            orderNumberTable = GetDefaultPdfTable(orderNumberTable);
            orderNumberTable.TotalWidth = 208.0f;
            orderNumberTable.AddCell(GetDefaultPdfCell(Literals.OrderNumber, contactsPdfFont));
            orderNumberTable.AddCell(GetDefaultRightContentAlignedPdfCell(order.OrderNumber, contactsThickPdfFont));

            PdfPCell orderNumberCell = GetDefaultPdfCell();
            orderNumberCell.BorderWidth = 1.0f;
            orderNumberCell.AddElement(orderNumberTable);

            rightTable.AddCell(orderNumberCell);

            rightTable.AddCell(GetDefaultPdfCell(string.Empty, contactsPdfFont));

            PdfPTable productInformationTable = new PdfPTable(2);
            productInformationTable = GetDefaultPdfTable(productInformationTable);
            productInformationTable.TotalWidth = 208.0f;

            productInformationTable.AddCell(GetDefaultPdfCell(Literals.ProductFamily, contactsPdfFont));
            productInformationTable.AddCell(GetDefaultRightContentAlignedPdfCell(order.ProductFamily.Name, contactsThickPdfFont));
            productInformationTable.AddCell(GetDefaultPdfCell(Literals.ProductCategory, contactsPdfFont));
            productInformationTable.AddCell(GetDefaultRightContentAlignedPdfCell(order.ProductCategory.Name, contactsThickPdfFont));
            productInformationTable.AddCell(GetDefaultPdfCell(Literals.ProductDisplayCategory, contactsPdfFont));
            // The display-category name comes from the throwing localization lookup, so a missing
            // localization aborts the export.
            productInformationTable.AddCell(GetDefaultRightContentAlignedPdfCell(GetProductDisplayCategoryLocalization(order.InterfaceCulture, order.ProductDisplayCategory).CategoryName, contactsThickPdfFont));

            rightTable.AddCell(productInformationTable);

            // Three cells for three columns, which fills the row without CompleteRow.
            tempTable.AddCell(leftCell);
            tempTable.AddCell(GetDefaultPdfCell());
            tempTable.AddCell(rightTable);

            return tempTable;
        }

        /// <summary>
        /// Three columns in two rows. The first row holds a nested calculant label-and-name table,
        /// then the user's phone and email. The second row holds the regional manager label, phone
        /// and email. 20pt of spacing after separates this block from the prose that follows.
        /// </summary>
        private PdfPTable GetUserInformationTable(string regionalManagerPhone, string regionalManagerEmail)
        {
            PdfPTable tableData = new PdfPTable(3);
            tableData = GetDefaultPdfTable(tableData);
            tableData.SpacingAfter = 20.0f;

            PdfPTable calculationTable = new PdfPTable(2);
            calculationTable= GetDefaultPdfTable(calculationTable);
            calculationTable.TotalWidth = 178f;
            calculationTable.AddCell(GetDefaultPdfCell(Literals.Calculant, contactsUnderlinePdfFont));
            calculationTable.AddCell(GetDefaultPdfCell(((AppContext.Current.User != null) ? AppContext.Current.User.Name + " " + AppContext.Current.User.Surname : Literals.UnknownUser), contactsPdfFont));
            calculationTable.CompleteRow();

            tableData.AddCell(calculationTable);
            // When there is no current user, the first row has only the nested name table.
            // CompleteRow pads it with two empty cells, so the regional-manager cells still start
            // a new row.
            if (AppContext.Current.User != null)
            {
                tableData.AddCell(GetDefaultPdfCell("Tel.: " + AppContext.Current.User.PhoneNumber, contactsPdfFont));
                tableData.AddCell(GetDefaultPdfCell("e-mail: " + AppContext.Current.User.Email, contactsPdfFont));
            }
            else
            {
                tableData.CompleteRow();
            }

            tableData.AddCell(GetDefaultPdfCell(Literals.RegionalManager, contactsUnderlinePdfFont));
            tableData.AddCell(GetDefaultPdfCell("Tel.: " + regionalManagerPhone, contactsPdfFont));
            tableData.AddCell(GetDefaultPdfCell("e-mail: " + regionalManagerEmail, contactsPdfFont));

            return tableData;
        }

        /// <summary>
        /// Draws a horizontal rule. AddCell(string) copies the default cell, so the single empty
        /// cell gets the 2pt bottom border set just above. SpacingAfter of 5pt leaves a gap under
        /// the line.
        /// </summary>
        private PdfPTable GetHeaderPdfBorderLineTable()
        {
            PdfPTable normalTable = new PdfPTable(1);
            normalTable = GetDefaultPdfTable(normalTable);
            normalTable.DefaultCell.BorderWidthBottom = 2.0f;
            normalTable.SpacingAfter = 5.0f;
            normalTable.AddCell(string.Empty);
            normalTable.CompleteRow();
            return normalTable;
        }

        /// <summary>
        /// One justified paragraph per row, built from nine literal blocks shown in order on the
        /// first page.
        /// </summary>
        private PdfPTable GetFirstPageTalking()
        {
            PdfPTable tempTable = new PdfPTable(1);
            tempTable = GetDefaultPdfTable(tempTable);

            tempTable.AddCell(GetDefaultPdfTalkingCell(Literals.FirstPageTalking1));
            tempTable.AddCell(GetDefaultPdfTalkingCell(Literals.FirstPageTalking2));
            tempTable.AddCell(GetDefaultPdfTalkingCell(Literals.FirstPageTalking3));
            tempTable.AddCell(GetDefaultPdfTalkingCell(Literals.FirstPageTalking4));
            tempTable.AddCell(GetDefaultPdfTalkingCell(Literals.FirstPageTalking5));
            tempTable.AddCell(GetDefaultPdfTalkingCell(Literals.FirstPageTalking6));
            tempTable.AddCell(GetDefaultPdfTalkingCell(Literals.FirstPageTalking7));
            tempTable.AddCell(GetDefaultPdfTalkingCell(Literals.FirstPageTalking8));
            tempTable.AddCell(GetDefaultPdfTalkingCell(Literals.FirstPageTalking9));
            return tempTable;
        }

        /// <summary>
        /// Five equal columns. The label spans four of them and is right-aligned, and the value
        /// sits in the fifth, which pushes the order number to the right edge of the page.
        /// </summary>
        private PdfPTable GetPageHeader(Order order)
        {
            PdfPTable tempTable = new PdfPTable(5);
            tempTable = GetDefaultPdfTable(tempTable);

            PdfPCell orderNumberHeader = GetDefaultRightContentAlignedPdfCell(Literals.OrderNumber, contactsPdfFont);
            orderNumberHeader.Colspan = 4;
            PdfPCell orderNumberValue = GetDefaultRightContentAlignedPdfCell(order.OrderNumber, contactsPdfFont);

            tempTable.AddCell(orderNumberHeader);
            tempTable.AddCell(orderNumberValue);
            tempTable.CompleteRow();

            return tempTable;
        }

        /// <summary>
        /// Decides whether a product can take a row in the special-offer table, using
        /// specialOfferGroups, which GetSpecialOfferTable must fill first. It looks for the first
        /// group that lists the id. A group that already contains "x" has had a member placed, so
        /// the method returns false. Otherwise it overwrites this id with "x" and returns true. Ids
        /// that belong to no group always return true.
        /// </summary>
        private bool CanProductBePlacedIntoSpecialOfferTable(string productId, Order order)
        {
            // Example: the group {3.2,3.3,3.4}. The first call with 3.3 finds the group with no
            // "x", turns it into {3.2,x,3.4} and returns true. A later call with 3.4 finds the
            // same group, sees the "x" and returns false.
            string[] groupArray = specialOfferGroups.Where(item => item.Contains(productId)).FirstOrDefault();
            if (groupArray != null)
            {
                if (groupArray.Contains("x"))
                    return false;

                for (int i = 0; i < groupArray.Length; i++)
                {
                    if (groupArray[i] == productId)
                        groupArray[i] = "x";
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the page with the discounted special offer. It works in this order: reset the
        /// exclusive groups, refresh the stored images, define the category lists, add the header
        /// image, the title block and the column header, add one bordered product block per
        /// non-empty category, then the totals row, the savings row and an optional footer image.
        /// Every product table in it shares the 12/30/7/5/7/13/13/13 column proportions, which add
        /// up to 100 and are scaled to 540pt, so the rows line up.
        /// </summary>
        private PdfPTable GetSpecialOfferTable(Order order)
        {
            // Recreated on every call because CanProductBePlacedIntoSpecialOfferTable marks
            // entries with "x" as it goes, and a list left over from a previous build would
            // exclude products wrongly.
            specialOfferGroups = new List<string[]>();
            specialOfferGroups.Add(new[]{ "3.2", "3.3", "3.4" });
            specialOfferGroups.Add(new[] { "3.8", "3.10", "3.11" });
            specialOfferGroups.Add(new[] { "3.12", "3.13", "3.14", "3.18", "3.19" });
            specialOfferGroups.Add(new[] { "3.15", "3.16", "3.17", "3.22", "3.23" });
            specialOfferGroups.Add(new[] { "4.1", "4.2" });
            specialOfferGroups.Add(new[] { "7.2", "7.3" });
            specialOfferGroups.Add(new[] { "7.5", "7.6", "7.7" });
            specialOfferGroups.Add(new[] { "9.1", "9.2" });
            specialOfferGroups.Add(new[] { "10.2", "10.3", "10.4", "10.5" });
            specialOfferGroups.Add(new[] { "11.3", "11.6" });
            specialOfferGroups.Add(new[] { "11.4", "11.7" });
            specialOfferGroups.Add(new[] { "13.1", "13.2", "13.3", "13.4", "13.6", "13.14", "13.15", "13.16", "13.17" });
            specialOfferGroups.Add(new[] { "13.12", "13.13" });

            // Saves pending context changes, then reloads BetaImages with StoreWins, so the image
            // bytes read below are the database values. Any failure is ignored, and the build
            // continues with whatever is in memory.
            try
            {
                AppContext.Current.DataContext.SaveChanges();
                AppContext.Current.DataContext.Refresh(RefreshMode.StoreWins, AppContext.Current.DataContext.BetaImages);
            }
            catch 
            { }

            // Each pair is a category caption and its catalog numbers in display order. Because
            // the scan below runs in this order, the earliest member of an exclusive group that
            // has units claims that group's single row.
            var productCategories = new List<KeyValuePair<string, List<string>>>();
            productCategories.Add(new KeyValuePair<string, List<string>>("Hlavní", new List<string>() { "1.1", "1.2", "7.1", "2.1", "2.2", "5.1", "5.2", "5.3", "5.4", "9.1" }));
            productCategories.Add(new KeyValuePair<string, List<string>>(Literals.ExtendedPdfColCatRidge, new List<string>() { "3.1", "3.2", "3.3", "3.4", "3.5", "3.6", "3.7", "3.9", "3.10", "3.12", "3.13", "3.14", "3.15", "3.18", "3.19", "3.22", "3.23", "5.5" }));
            productCategories.Add(new KeyValuePair<string, List<string>>(Literals.ExtendedPdfColCatGutter, new List<string>() { "7.2", "7.3", "7.5", "7.6", "7.7", "13.10", "13.12", "13.13" }));
            productCategories.Add(new KeyValuePair<string, List<string>>(Literals.ExtendedPdfColCatValley, new List<string>() { "4.1", "4.2", "4.3", "4.4" }));
            productCategories.Add(new KeyValuePair<string, List<string>>(Literals.ExtendedPdfColCatRoofPenetrations, new List<string>() { "10.1", "10.2", "10.3", "10.5", "11.1", "11.2", "11.3", "11.4", "11.5", "11.6", "11.7", "11.8" }));

            // The last category collects every pricelist product that is in none of the first five
            // lists. ToList runs at once, while the list still holds exactly five entries, so the
            // indexes 0–4 are valid here.
            productCategories.Add(new KeyValuePair<string, List<string>>(Literals.ExtendedPdfColCatOthers, order.Pricelist.Products.Where(product => !productCategories[0].Value.Contains(product.CatalogNumber) && !productCategories[1].Value.Contains(product.CatalogNumber) && !productCategories[2].Value.Contains(product.CatalogNumber) && !productCategories[3].Value.Contains(product.CatalogNumber) && !productCategories[4].Value.Contains(product.CatalogNumber)).Select(item => item.CatalogNumber).ToList())); 

            PdfPTable outerTable = GetDefaultPdfTable(new PdfPTable(1));
            outerTable.DefaultCell.Padding = 0.0f;

            try
            {
                // Loads the header banner stored under "pdfHeader". First() throws when there is
                // no such row, and the empty catch then leaves the page without a banner.
                // Image.GetInstance reads the bytes before the stream is closed.
                MemoryStream stream = new MemoryStream(AppContext.Current.DataContext.BetaImages.Where(item => item.ImageName == "pdfHeader").First().ImageData);
                stream.Position = 0;

                Image headerImage = Image.GetInstance(stream);
                stream.Close();
                headerImage.Alignment = Image.ALIGN_CENTER; 

                PdfPCell headerImageCell = GetDefaultPdfCell();
                headerImageCell.PaddingRight = 0.0f;
                headerImageCell.AddElement(headerImage);
                outerTable.AddCell(headerImageCell);

                outerTable.CompleteRow();
            }
            catch
            {
            }

            // Title block on the shared eight-column grid. The first row holds the order-number
            // label, a bordered yellow value cell, and the title image spanning the remaining six
            // columns and four rows. So rows two to four each have only the first two columns
            // free, for the investor, the building location (two rows tall) and an empty label.
            PdfPTable temporaryTable = GetDefaultPdfTable(new PdfPTable(new float[] { 12, 30.0f, 7.0f, 5.0f, 7.0f, 13.0f, 13.0f, 13.0f}));
            temporaryTable.SpacingBefore = 5.0f;

            temporaryTable.AddCell(GetDefaultPdfCell(Literals.ExtendedPdfOrderNumber, discountTableSmallBoldFont));

            var orderNumberCell = GetDefaultPdfCell(order.OrderNumber, discountTableSmallBoldFont);
            orderNumberCell.BorderWidthBottom = 1.0f;
            orderNumberCell.BorderWidthLeft = 1.0f;
            orderNumberCell.BorderWidthRight = 1.0f;
            orderNumberCell.BorderWidthTop = 1.0f;
            orderNumberCell.BackgroundColor = new BaseColor(255, 255, 153);
            temporaryTable.AddCell(orderNumberCell);

            PdfPCell titleCell = GetDefaultPdfCell();

            Image titleImage = Image.GetInstance(investorExtendedTableTitle);
            titleCell.VerticalAlignment = Element.ALIGN_TOP;
            titleImage.Alignment = Image.TEXTWRAP;
            titleImage.SpacingBefore = 0;
            titleCell.AddElement(titleImage);

            titleCell.Colspan = 6;
            // A rowspan of 4 reserves the right side for the title image while the investor and
            // location rows fill the left two columns.
            titleCell.Rowspan = 4;
            titleCell.PaddingRight = 0.0f;
            titleCell.PaddingTop = 0.0f;
            temporaryTable.AddCell(titleCell);
            temporaryTable.CompleteRow();
            temporaryTable.AddCell(GetDefaultPdfCell(Literals.ExtendedPdfInvestor, discountTableSmallBoldFont));

            var temporaryInvestorCell = GetDefaultPdfCell(order.Investor.Name, discountTableSmallBoldFont);
            temporaryInvestorCell.Padding = 0.0f;
            temporaryInvestorCell.BackgroundColor = new BaseColor(255, 255, 153);
            temporaryInvestorCell.BorderWidthLeft = 1.0f;
            temporaryInvestorCell.BorderWidthRight = 1.0f;
            temporaryInvestorCell.VerticalAlignment = Element.ALIGN_TOP;
            temporaryInvestorCell.PaddingTop = 2.0f;
            temporaryInvestorCell.PaddingLeft = 2.0f;

            var temporaryBuildingLocationCell = GetDefaultPdfCell(order.BuildingLocation, discountTableSmallBoldFont);
            temporaryBuildingLocationCell.Padding = 0.0f;
            temporaryBuildingLocationCell.BackgroundColor = new BaseColor(255, 255, 153);
            // A rowspan of 2 lets a long location wrap into the row below. That row gets only an
            // empty label cell, and the location cell covers its second column.
            temporaryBuildingLocationCell.Rowspan = 2;
            temporaryBuildingLocationCell.BorderWidthLeft = 1.0f;
            temporaryBuildingLocationCell.BorderWidthRight = 1.0f;
            temporaryBuildingLocationCell.BorderWidthBottom = 1.0f;
            temporaryBuildingLocationCell.VerticalAlignment = Element.ALIGN_TOP;
            temporaryBuildingLocationCell.PaddingTop = 2.0f;
            temporaryBuildingLocationCell.PaddingLeft = 2.0f;
            temporaryTable.AddCell(temporaryInvestorCell);
            temporaryTable.CompleteRow();
            temporaryTable.AddCell(GetDefaultPdfCell(Literals.ExtendedPdfBuildingLocation, discountTableSmallBoldFont));
            temporaryTable.AddCell(temporaryBuildingLocationCell);
            temporaryTable.CompleteRow();
            temporaryTable.AddCell(GetDefaultPdfCell(string.Empty, discountTableSmallBoldFont));

            temporaryTable.CompleteRow();

            // Fifth row: user label (1 column), user name (1), product category (3), product
            // family (1) and display category (2), which fills all eight columns.
            temporaryTable.AddCell(GetDefaultPdfCell(Literals.ExtendedPdfUser, discountTableSmallBoldFont));

            temporaryTable.AddCell(GetDefaultPdfCell((AppContext.Current.User != null) ? string.Format("{0} {1}", AppContext.Current.User.Name, AppContext.Current.User.Surname) : Literals.UnknownUser, discountTableSmallBoldFont));

            var productCategoryCell = GetDefaultPdfCell(string.Format(Literals.ExtendedPdfProductCategory, order.ProductCategory.Name), discountTableSmallBoldFont);
            productCategoryCell.Colspan = 3;
            productCategoryCell.BackgroundColor = new BaseColor(255, 255, 0);
            productCategoryCell.BorderWidth = 1.0f;
            productCategoryCell.HorizontalAlignment = Element.ALIGN_CENTER;
            productCategoryCell.VerticalAlignment = Element.ALIGN_MIDDLE;
            temporaryTable.AddCell(productCategoryCell);

            var productFamilyCell = GetDefaultPdfCell(string.Format(Literals.ExtenddedPdfProductFamily, order.ProductFamily.Name), discountTableSmallBoldFont);
            productFamilyCell.BackgroundColor = new BaseColor(255, 255, 0);
            productFamilyCell.BorderWidth = 1.0f;
            productFamilyCell.HorizontalAlignment = Element.ALIGN_CENTER;
            productFamilyCell.VerticalAlignment = Element.ALIGN_MIDDLE;
            temporaryTable.AddCell(productFamilyCell);

            var productDisplayCategoryCell = GetDefaultPdfCell(string.Format(Literals.ExtendedPdfProductDisplayCategory, GetProductDisplayCategoryLocalization(order.InterfaceCulture, order.ProductDisplayCategory).CategoryName), discountTableSmallBoldFont);
            productDisplayCategoryCell.Colspan = 2;
            productDisplayCategoryCell.BorderWidth = 1.0f;
            productDisplayCategoryCell.PaddingRight = 5.0f;
            productDisplayCategoryCell.BackgroundColor = new BaseColor(255, 255, 0);
            productDisplayCategoryCell.HorizontalAlignment = Element.ALIGN_CENTER;
            productDisplayCategoryCell.VerticalAlignment = Element.ALIGN_MIDDLE;
            temporaryTable.AddCell(productDisplayCategoryCell);

            temporaryTable.CompleteRow();
            outerTable.AddCell(temporaryTable);

            // Column captions for the product rows. The three price captions insert the pricelist
            // currency through string.Format.
            PdfPTable firstRowTable = GetDefaultPdfTable(new PdfPTable(new float[] { 12, 30.0f, 7.0f, 5.0f, 7.0f, 13.0f, 13.0f, 13.0f }));
            firstRowTable.SpacingBefore = 0.0f;
            firstRowTable.SpacingAfter = 0.0f;
            firstRowTable.DefaultCell.BorderWidth = 1.0f;
            firstRowTable.DefaultCell.BackgroundColor = new BaseColor(255, 255, 153);
            firstRowTable.AddCell(GetDefaultDiscountTableHeaderCell(Literals.ExtendedPdfColCatalogNumber, defaultPdfThickFont));
            firstRowTable.AddCell(GetDefaultDiscountTableHeaderCell(Literals.ExtendedPdfColProductName, defaultPdfThickFont));
            firstRowTable.AddCell(GetDefaultDiscountTableHeaderCell(Literals.ExtendedPdfColMeasuringUnit, defaultPdfThickFont));
            firstRowTable.AddCell(GetDefaultDiscountTableHeaderCell(Literals.ExtendedPdfColUnitCount, defaultPdfThickFont));
            firstRowTable.AddCell(GetDefaultDiscountTableHeaderCell(Literals.ExtendedPdfColDiscount, defaultPdfThickFont));
            firstRowTable.AddCell(GetDefaultDiscountTableHeaderCell(string.Format(Literals.ExtendedPdfColUnitPrice, order.Pricelist.Currency), defaultPdfThickFont));
            firstRowTable.AddCell(GetDefaultDiscountTableHeaderCell(string.Format(Literals.ExtendedPdfColRowPrice, order.Pricelist.Currency), defaultPdfThickFont));
            firstRowTable.AddCell(GetDefaultDiscountTableHeaderCell(string.Format(Literals.ExtendedPdfColRowPriceDiscount, order.Pricelist.Currency), defaultPdfThickFont));

            outerTable.AddCell(firstRowTable);
            outerTable.CompleteRow();

            // Running totals that each product row adds to through ref parameters. They feed the
            // totals footer and the savings figure.
            double totalPriceWithoutDiscount = 0.0;
            double totalPriceWithDiscount = 0.0;

            foreach (var productCategory in productCategories)
            {
                PdfPTable productTable = GetDefaultPdfTable(new PdfPTable(new float[] { 12, 30.0f, 7.0f, 5.0f, 7.0f, 13.0f, 13.0f, 13.0f }));
                productTable.SpacingAfter = 0.0f;
                productTable.SpacingBefore = 0.0f;
                // KeepTogether moves a category block to the next page rather than splitting it,
                // as long as the block fits on one page.
                productTable.KeepTogether = true;

                // Only the first category, keyed "Hlavní", is shown without a caption row.
                if (productCategory.Key != "Hlavní")
                {
                    productTable.AddCell(GetDefaultDiscountTableCategoryHeader(productCategory.Key));
                }

                var itemCount = 0;

                foreach (var value in productCategory.Value)
                {
                    // Each product is wrapped in its own try/catch. Any exception skips that
                    // product without a message, and the rest of the category is still built.
                    try
                    {
                        var product = order.GetProductReferenceByCatalogNumber(value);
                        if (product != null)
                        {
                            // Products with no units are skipped before the group check, so they
                            // do not use up their group's single slot.
                            if (product.UnitCount <= 0)
                                continue;

                            if (!CanProductBePlacedIntoSpecialOfferTable(product.CatalogNumber, order))
                                continue;

                            // -1 marks "no discount category". The three checks run in sequence,
                            // so a catalog number listed in more than one settings list gets the
                            // last match: a product in both the first and third lists gets
                            // ThirdCategoryProductsDiscount.
                            var productDiscount = -1.0;

                            if (Settings.DefaultSettings.FirstCategoryProducts.Contains(product.CatalogNumber))
                                productDiscount = order.FirstCategoryProductsDiscount;

                            if (Settings.DefaultSettings.SecondCategoryProducts.Contains(product.CatalogNumber))
                                productDiscount = order.SecondCategoryProductsDiscount;

                            if (Settings.DefaultSettings.ThirdCategoryProducts.Contains(product.CatalogNumber))
                                productDiscount = order.ThirdCategoryProductsDiscount;

                            // Products that belong to none of the three discount lists are left
                            // out of the special offer entirely.
                            if (productDiscount == -1.0)
                                continue;

                            var cell = GetSpecialOfferProductRow(product, order, productDiscount, ref totalPriceWithoutDiscount, ref totalPriceWithDiscount);
                            // The row helper returns a cell holding its own eight-column table, so
                            // it must span all eight columns of the category table.
                            cell.Colspan = 8;

                            productTable.AddCell(cell);
                            itemCount += 1;
                        }
                    }
                    catch
                    {
                    }
                }
                
                
                // A category with no qualifying products is omitted entirely, caption included.
                // Otherwise the block is wrapped in a bordered cell spanning the full width.
                if (itemCount > 0)
                {
                    PdfPCell temporaryCell = GetDefaultPdfCell();
                    temporaryCell.Padding = 0.0f;
                    temporaryCell.Colspan = 8;
                    temporaryCell.BorderWidth = 1.0f;
                    temporaryCell.AddElement(productTable);

                    outerTable.AddCell(temporaryCell);
                    outerTable.CompleteRow();
                }
            }

            // add table footer

            PdfPTable footerTable = GetDefaultPdfTable(new PdfPTable(new float[] { 12, 30.0f, 7.0f, 5.0f, 7.0f, 13.0f, 13.0f, 13.0f }));
            footerTable.SpacingAfter = 0.0f;
            footerTable.SpacingBefore = 0.0f;

            // The totals row has a caption spanning six columns, then the undiscounted and
            // discounted sums in the last two columns, on a pale green background. The sums use
            // "0.00" with the current culture's decimal separator.
            var totalPriceCell = GetDefaultPdfCell(Literals.ExtendedPdfTotalPrice, titlePdfPriceFont);
            totalPriceCell.Colspan = 6;
            totalPriceCell.PaddingRight = 10.0f;
            totalPriceCell.BorderWidth = 0.1f;
            totalPriceCell.VerticalAlignment = Element.ALIGN_MIDDLE;
            totalPriceCell.HorizontalAlignment = Element.ALIGN_RIGHT;
            totalPriceCell.BackgroundColor = new BaseColor(204, 255, 204);

            var totalPriceWithoutDiscountCell = GetDefaultPdfCell(totalPriceWithoutDiscount.ToString("0.00") + " " + order.Pricelist.Currency, titlePdfPriceFont);
            totalPriceWithoutDiscountCell.BackgroundColor = new BaseColor(204, 255, 204);
            totalPriceWithoutDiscountCell.BorderWidth = 0.1f;
            var totalPriceWithDiscountCell = GetDefaultPdfCell(totalPriceWithDiscount.ToString("0.00") + " " + order.Pricelist.Currency, titlePdfPriceFont);
            totalPriceWithDiscountCell.BackgroundColor = new BaseColor(204, 255, 204);
            totalPriceWithDiscountCell.BorderWidth = 0.1f;

            footerTable.AddCell(totalPriceCell);
            footerTable.AddCell(totalPriceWithoutDiscountCell);
            footerTable.AddCell(totalPriceWithDiscountCell);

            var bottomPriceCell = GetDefaultPdfCell();
            bottomPriceCell.AddElement(footerTable);
            bottomPriceCell.Colspan = 8;
            bottomPriceCell.Padding = 0.0f;
            bottomPriceCell.BorderWidth = 1.0f;
            outerTable.AddCell(bottomPriceCell);

            PdfPTable totalPriceTable = GetDefaultPdfTable(new PdfPTable(new float[] { 12, 30.0f, 7.0f, 5.0f, 7.0f, 13.0f, 13.0f, 13.0f }));
            totalPriceTable.SpacingAfter = 0.0f;
            totalPriceTable.SpacingBefore = 0.0f;

            // Savings are the difference of the two totals. For example, 1000.00 without discount
            // and 850.00 with discount gives 150.00 followed by the currency, in large white text
            // on the dark green cell set below.
            var totalSavingsCell = GetDefaultPdfCell(Literals.ExtendedPdfTotalSavings, totalDiscountWhiteFont);
            totalSavingsCell.Colspan = 6;
            totalSavingsCell.HorizontalAlignment = Element.ALIGN_RIGHT;
            totalSavingsCell.VerticalAlignment = Element.ALIGN_CENTER;

            var totalSavingsValueCell = GetDefaultPdfCell((totalPriceWithoutDiscount - totalPriceWithDiscount).ToString("0.00") + " " + order.Pricelist.Currency, totalDiscountWhiteFont);
            totalSavingsValueCell.HorizontalAlignment = Element.ALIGN_CENTER;
            totalSavingsValueCell.Colspan = 2;
            totalSavingsValueCell.VerticalAlignment = Element.ALIGN_CENTER;

            totalPriceTable.AddCell(totalSavingsCell);
            totalPriceTable.AddCell(totalSavingsValueCell);

            var totalPriceFooterCell = GetDefaultPdfCell();
            totalPriceFooterCell.AddElement(totalPriceTable);
            totalPriceFooterCell.BorderWidth = 1.0f;
            totalPriceFooterCell.BackgroundColor = new BaseColor(0, 128, 0);

            outerTable.AddCell(totalPriceFooterCell);

            #region footer

            // Optional footer banner stored under "pdfFooter". When it is missing, First() throws
            // and the empty catch leaves the table without a footer.
            try
            {
                PdfPCell footerCell = GetDefaultPdfCell();
                footerCell.Colspan = 8;
                footerCell.Padding = 0.0f;
                footerCell.PaddingTop = 3.0f;
                footerCell.BorderWidth = 0.0f;

                MemoryStream stream = new MemoryStream(AppContext.Current.DataContext.BetaImages.Where(item => item.ImageName == "pdfFooter").First().ImageData);
                stream.Position = 0;
                footerCell.AddElement(Image.GetInstance(stream));
                stream.Close();
                outerTable.AddCell(footerCell);
            }
            catch
            {
            }

            #endregion
            return outerTable;
        }

        /// <summary>
        /// Renders one product as an eight-cell row inside its own table and adds its amounts to
        /// the caller's totals. If the product service does not know the catalog number, it returns
        /// a cell with an empty table and leaves the totals unchanged.
        /// </summary>
        private PdfPCell GetSpecialOfferProductRow(Product product, Order order, double productDiscount, ref double totalPrice, ref double totalPriceInclDiscount)
        {
            PdfPTable productTable = GetDefaultPdfTable(new PdfPTable(new float[] { 12.0f, 30.0f, 7.0f, 5.0f, 7.0f, 13.0f, 13.0f, 13.0f }));

            productTable.SpacingAfter = 0.0f;
            productTable.SpacingBefore = 0.0f;
            productTable.DefaultCell.Padding = 0.0f;

            var productData = ServicesRepository.Current.GetService<IProductService>().GetProductByCatalogNumber(product.CatalogNumber);
            var productExists = productData != null;

            if (!productExists)
            {
                PdfPCell backupCell = GetDefaultPdfCell();
                backupCell.AddElement(productTable);
                return backupCell;
            }
            else
            {
                // A null price from the service becomes 0, so such a product is listed at zero
                // cost.
                var productPrice = ServicesRepository.Current.GetService<IProductService>().GetProductPrice(product, order.Pricelist, order.ProductDisplayCategory);
                var productPriceDouble = Convert.ToDouble(productPrice ?? 0);

                // Example: a price of 200, 3 units and a 15% discount give 600 without discount
                // and 200 × 0.85 × 3 = 510 with discount. Both amounts are added to the running
                // totals before any cell is built.
                var totalPriceWithoutDiscount = productPriceDouble* product.UnitCount;
                var totalPriceWithDiscount = productPriceDouble*(1 - productDiscount/100)*product.UnitCount;

                totalPrice += totalPriceWithoutDiscount;
                totalPriceInclDiscount += totalPriceWithDiscount;

                PdfPCell catalogNumberCell = GetDefaultPdfCell(product.CatalogNumber, discountTableSmallFont);
                catalogNumberCell.BorderWidth = 0.1f;
                PdfPCell productNameCell = GetDefaultPdfCell(ServicesRepository.Current.GetService<IProductService>().GetProductName(product, order.InterfaceCulture), discountTableSmallFont);
                productNameCell.BorderWidth = 0.1f;
                PdfPCell productMeasuringUnitCell = GetDefaultPdfCell(ServicesRepository.Current.GetService<IProductService>().GetProductMeasuringUnit(product, order.InterfaceCulture), discountTableSmallFont);
                productMeasuringUnitCell.BorderWidth = 0.1f;
                // Counts above zero are shown in bold. GetSpecialOfferTable skips non-positive
                // counts before calling, so from there only the bold branch runs.
                PdfPCell productUnitCountCell = (product.UnitCount > 0.0) ? GetDefaultPdfCell(product.UnitCount.ToString(), discountTableSmallBoldFont) : GetDefaultPdfCell(string.Empty, discountTableSmallFont);
                productUnitCountCell.BorderWidth = 0.1f;

                PdfPCell productDiscountCell = new PdfPCell();
                // First-category products show their discount in white on dark green, and all
                // others in dark text on light green. The RGB values are taken from WPF's named
                // Colors.
                if (Settings.DefaultSettings.FirstCategoryProducts.Contains(product.CatalogNumber))
                {
                    productDiscountCell = GetDefaultPdfCell(productDiscount.ToString(), discountTableSmallWhiteFont);
                    productDiscountCell.BackgroundColor = new BaseColor(Colors.DarkGreen.R, Colors.DarkGreen.G, Colors.DarkGreen.B);
                }
                else
                {
                    productDiscountCell = GetDefaultPdfCell(productDiscount.ToString(), discountTableSmallFont);
                    productDiscountCell.BackgroundColor = new BaseColor(Colors.LightGreen.R, Colors.LightGreen.G, Colors.LightGreen.B);
                }
                productDiscountCell.BorderWidth = 0.1f;
                PdfPCell productPriceCell = GetDefaultPdfCell(productPriceDouble.ToString("0.00"), discountTableSmallFont);
                productPriceCell.BorderWidth = 0.1f;
                PdfPCell totalPriceWithoutDiscountCell = GetDefaultPdfCell(totalPriceWithoutDiscount.ToString("0.00"), discountTableSmallFont);
                totalPriceWithoutDiscountCell.BorderWidth = 0.1f;
                PdfPCell totalPriceWithDiscountCell = GetDefaultPdfCell(totalPriceWithDiscount.ToString("0.00"), discountTableSmallFont);
                totalPriceWithDiscountCell.BorderWidth = 0.1f;

                productTable.AddCell(catalogNumberCell);
                productTable.AddCell(productNameCell);
                productTable.AddCell(productMeasuringUnitCell);
                productTable.AddCell(productUnitCountCell);
                productTable.AddCell(productDiscountCell);
                productTable.AddCell(productPriceCell);
                productTable.AddCell(totalPriceWithoutDiscountCell);
                productTable.AddCell(totalPriceWithDiscountCell);

                // All eight columns are already filled, so this only completes the row. The
                // padding-free wrapper cell lets the caller span it across the category table.
                productTable.CompleteRow();

                PdfPCell temporaryCell = GetDefaultPdfCell();
                temporaryCell.Padding = 0.0f;

                temporaryCell.AddElement(productTable);

                return temporaryCell;
            }
        }

        /// <summary>
        /// Second page: the running order-number header, a double rule made by adding the same rule
        /// table twice, and one justified paragraph made by joining 21 literal blocks in order.
        /// </summary>
        private PdfPTable GetSecondPageTalking(Order order)
        {
            PdfPTable tempTable = new PdfPTable(1);
            tempTable = GetDefaultPdfTable(tempTable);

            tempTable.AddCell(GetPageHeader(order));

            PdfPTable headerBorderLineTable = GetHeaderPdfBorderLineTable();
            headerBorderLineTable.SpacingAfter = 0;
            headerBorderLineTable.SpacingBefore = 0;
            tempTable.AddCell(headerBorderLineTable);
            tempTable.AddCell(headerBorderLineTable);

            string temporaryString = Literals.SecondPageTalking1;
            temporaryString += Literals.SecondPageTalking2;
            temporaryString += Literals.SecondPageTalking3;
            temporaryString += Literals.SecondPageTalking4;
            temporaryString += Literals.SecondPageTalking5;
            temporaryString += Literals.SecondPageTalking6;
            temporaryString += Literals.SecondPageTalking7;
            temporaryString += Literals.SecondPageTalking8;
            temporaryString += Literals.SecondPageTalking9;
            temporaryString += Literals.SecondPageTalking10;
            temporaryString += Literals.SecondPageTalking11;
            temporaryString += Literals.SecondPageTalking12;
            temporaryString += Literals.SecondPageTalking13;
            temporaryString += Literals.SecondPageTalking14;
            temporaryString += Literals.SecondPageTalking15;
            temporaryString += Literals.SecondPageTalking16;
            temporaryString += Literals.SecondPageTalking17;
            temporaryString += Literals.SecondPageTalking18;
            temporaryString += Literals.SecondPageTalking19;
            temporaryString += Literals.SecondPageTalking20;
            temporaryString += Literals.SecondPageTalking21;

            tempTable.AddCell(GetDefaultPdfTalkingCell(temporaryString));
            return tempTable;
        }

        /// <summary>
        /// Column caption cell: 15pt minimum height and a hairline bottom border that separates it
        /// from the product rows. Number columns pass true to right-align.
        /// </summary>
        private PdfPCell GetProductTableFirstRowCell(string text, bool isRightAligned = false)
        {
            PdfPCell firstRow = isRightAligned ? GetDefaultRightContentAlignedPdfCell(text, contactsPdfFont) : GetDefaultPdfCell(text, contactsPdfFont);
            firstRow.MinimumHeight = 15.0f;
            firstRow.BorderWidthBottom = 0.1f;
            return firstRow;
        }

        /// <summary>
        /// Top alignment keeps short values level with the first line of a product name that wraps.
        /// </summary>
        private PdfPCell GetProductTableCell(string text)
        {
            PdfPCell productCell = GetDefaultPdfCell(text, contactsPdfFont);
            productCell.VerticalAlignment = Element.ALIGN_TOP;
            return productCell;
        }

        private PdfPCell GetProductTablePriceCell(string text)
        {
            PdfPCell productPriceCell = GetDefaultRightContentAlignedPdfCell(text, contactsPdfFont);
            return productPriceCell;
        }

        /// <summary>
        /// Builds one category block from a list of catalog numbers: a caption table, a six-column
        /// product table (40/240/60/50/75/75, adding up to 540pt) and, when printTotalPrice is set,
        /// a gray totals box with and without VAT. Products that are missing, have no localization
        /// or have no price are skipped.
        /// </summary>
        private PdfPTable GetProductTable(Order order, List<string> selectedProducts, PdfPTable tableHeader, bool printTotalPrice = false)
        {
            PdfPTable outerTable = GetDefaultPdfTable(new PdfPTable(new float[] { 40, 240.0f, 60.0f, 50.0f, 75.0f, 75.0f }));
            outerTable.KeepTogether = true;

            outerTable.AddCell(GetProductTableFirstRowCell(Literals.GridCatalogNumber));
            outerTable.AddCell(GetProductTableFirstRowCell(Literals.GridProductName));
            outerTable.AddCell(GetProductTableFirstRowCell(Literals.GridMeasurementUnit));
            outerTable.AddCell(GetProductTableFirstRowCell(Literals.GridAmount, true));
            outerTable.AddCell(GetProductTableFirstRowCell(Literals.GridPricePiece, true));
            outerTable.AddCell(GetProductTableFirstRowCell(Literals.GridPriceTotal, true));

            var resultPrice = 0.0;

            // A null or empty list still produces the caption and column headers, with no product
            // rows and a total of zero.
            if (selectedProducts != null && selectedProducts.Count > 0)
            {
                foreach (var catalogNumber in selectedProducts)
                {
                    var product = order.GetProductReferenceByCatalogNumber(catalogNumber);

                    if (product == null)
                        continue;

                    var productLocalization = ServicesRepository.Current.GetService<IProductService>().GetProductLocalization(product, order.InterfaceCulture);

                    if (productLocalization == null)
                    {
                        continue;
                    }

                    var productUnitCount = product.UnitCount;
                    // A stored count of zero triggers the calculation service. If the calculation
                    // throws, the count falls back to 0 in a totals table and to 1 otherwise.
                    if (productUnitCount == 0.0)
                    {
                        try
                        {
                            productUnitCount = ServicesRepository.Current.GetService<ICalculationService>().GetCalculation(product).PerformCalculation(order, false);
                        }
                        catch 
                        {
                            if (printTotalPrice)
                                productUnitCount = 0.0;
                            else
                                productUnitCount = 1.0;
                        }
                    }

                    // In a totals table, a product with no stored count keeps that stored count,
                    // even if a calculation ran above. Example: stored 0 and calculated 12 gives 0
                    // when printTotalPrice is set, so the row is dropped at the check below, while
                    // the same product in a table without totals shows 12.
                    productUnitCount = (product.UnitCount > 0 || !printTotalPrice) ? productUnitCount : product.UnitCount;

                    var productPrice = ServicesRepository.Current.GetService<IProductService>().GetProductPrice(product, order.Pricelist, order.ProductDisplayCategory);

                    if (productPrice == null)
                        continue;

                    // The amount is added to the total before the zero-count check, so only rows
                    // that contribute something are actually drawn.
                    var temporaryValue = productUnitCount * System.Convert.ToDouble(productPrice);
                    resultPrice += temporaryValue;

                    if (printTotalPrice && productUnitCount == 0.0)
                        continue;

                    // With isPdf set, ResolveInvestorRowString returns just the localized name,
                    // plus any subtraction note. The empty template and zero amounts are ignored.
                    var productRow = ResolveInvestorRowString(string.Empty, product, productLocalization, 0, 0, true);
                    outerTable.AddCell(GetProductTableCell(catalogNumber));
                    outerTable.AddCell(GetProductTableCell(productRow));
                    outerTable.AddCell(GetProductTableCell(productLocalization.ProductUnit));
                    outerTable.AddCell(GetProductTablePriceCell(productUnitCount.ToString("0.00")));
                    outerTable.AddCell(GetProductTablePriceCell(System.Convert.ToDouble(productPrice).ToString("0.00") + " " + order.Pricelist.Currency));
                    outerTable.AddCell(GetProductTablePriceCell(temporaryValue.ToString("0.00") + " " + order.Pricelist.Currency));
                }
            }

            var outerTableCell = GetDefaultPdfTable(new PdfPTable(1));
            outerTableCell.KeepTogether = true;
            outerTableCell.SpacingAfter = 25;

            outerTableCell.AddCell(tableHeader);
            outerTableCell.AddCell(outerTable);

            // The VAT line multiplies the net sum by one plus ValueAddedTaxPercentage over 100.
            // The caption shows that percentage in parentheses.
            if (printTotalPrice)
            {
                PdfPTable totalPriceTable = GetDefaultPdfTable(new PdfPTable(2));
                totalPriceTable.AddCell(GetDefaultPdfCell(Literals.Total, contactsThickPdfFont));
                totalPriceTable.AddCell(GetDefaultRightContentAlignedPdfCell(resultPrice.ToString("0.00") + " " + order.Pricelist.Currency, contactsThickPdfFont));
                totalPriceTable.AddCell(GetDefaultPdfCell(string.Format("{0} ({1}%)", Literals.TotalIncludingVat, order.ValueAddedTaxPercentage.ToString()), contactsThickPdfFont));
                resultPrice = resultPrice * (1 + order.ValueAddedTaxPercentage / 100);
                totalPriceTable.AddCell(GetDefaultRightContentAlignedPdfCell(resultPrice.ToString("0.00") + " " + order.Pricelist.Currency, contactsThickPdfFont));

                var outerTotalPriceTable = GetDefaultPdfCell();
                outerTotalPriceTable.BackgroundColor = BaseColor.LightGray;
                outerTotalPriceTable.AddElement(totalPriceTable);
                outerTableCell.AddCell(outerTotalPriceTable);
            }

            return outerTableCell;
        }


        /// <summary>
        /// Gray caption bar for a product block with four equal columns: the category title, the
        /// no-tax note, and the order-number label and value. It is wrapped in a one-column table
        /// so it can be placed as a single cell above the products.
        /// </summary>
        private PdfPTable GetProductTableHeader(string text, Order order)
        {
            PdfPCell cell = GetDefaultPdfCell();
            cell.BackgroundColor = BaseColor.LightGray;

            PdfPTable tempTable = new PdfPTable(4);
            tempTable = GetDefaultPdfTable(tempTable);

            tempTable.AddCell(GetDefaultPdfCell(text, defaultProductTableHeaderFont));
            tempTable.AddCell(GetDefaultRightContentAlignedPdfCell(Literals.NoTaxPrices, contactsPdfFont));
            tempTable.AddCell(GetDefaultRightContentAlignedPdfCell(Literals.OrderNumber, contactsPdfFont));
            tempTable.AddCell(GetDefaultRightContentAlignedPdfCell(order.OrderNumber, contactsPdfFont));

            cell.AddElement(tempTable);

            PdfPTable mastertable = new PdfPTable(1);
            mastertable = GetDefaultPdfTable(mastertable);
            mastertable.SpacingAfter = 0.0f;
            mastertable.AddCell(cell);

            return mastertable;
        }

        /// <summary>
        /// Last page: snow-protection scheme, roof angle, placement image, pricelist note,
        /// questions line and a roof-parameter summary. The sub-tables are built first and stacked
        /// at the end under an order-number header with a double rule.
        /// </summary>
        private PdfPTable GetSnowProtectionTable(Order order)
        {
            PdfPTable snowTable = GetDefaultPdfTable(new PdfPTable(1));
            snowTable.SpacingAfter = 15;

            snowTable.AddCell(GetDefaultPdfCell(Literals.SnowProtectionScheme, contactsPdfFont));

            PdfPTable angleTable = GetDefaultPdfTable(new PdfPTable(1));
            angleTable.SpacingAfter = 15.0f;

            // Simplified orders read the first roof angle by index, which fails when that list is
            // empty. Other orders use RoofAngle.
            var angle = order.OrderType == OrderTypes.SimplifiedOrder ? order.Roof.Angles[0] : order.RoofAngle;

            angleTable.AddCell(GetDefaultPdfCell(string.Format(Literals.RoofAngle, angle.ToString("0.00")), contactsPdfFont));

            PdfPTable imageTable = GetDefaultPdfTable(new PdfPTable(1));
            imageTable.SpacingAfter = 15.0f;

            string currentSchemeDescpition = string.Empty;
            // Scheme letters A to F each get their own description literal. Any other selection
            // keeps an empty description, and only the letter itself is printed.
            if (order.SnowSchemeSelection == "A")
                currentSchemeDescpition = Literals.SnowA;
            if (order.SnowSchemeSelection == "B")
                currentSchemeDescpition = Literals.SnowB;
            if (order.SnowSchemeSelection == "C")
                currentSchemeDescpition = Literals.SnowC;
            if (order.SnowSchemeSelection == "D")
                currentSchemeDescpition = Literals.SnowD;
            if (order.SnowSchemeSelection == "E")
                currentSchemeDescpition = Literals.SnowE;
            if (order.SnowSchemeSelection == "F")
                currentSchemeDescpition = Literals.SnowF;
            imageTable.AddCell(GetDefaultPdfCell(Literals.SnowScheme + order.SnowSchemeSelection + currentSchemeDescpition, contactsPdfFont));

            // The image file name is "placementType" plus the scheme letter plus ".png", in the
            // img folder. GetInstance fails when no such file exists, and the PDF export fails
            // with it.
            Image roofTypeImage = Image.GetInstance(imageDirectoryPath + "placementType" + order.SnowSchemeSelection + ".png");
            roofTypeImage.Alignment = Image.ALIGN_LEFT;

            // Two columns of 200/340pt. The image takes the first column and CompleteRow leaves
            // the second empty, so the image stays at the left and at a limited width.
            PdfPTable topRow = GetDefaultPdfTable(new PdfPTable(new float[] { 200.0f, 340.0f }));
            topRow.AddCell(roofTypeImage);
            topRow.CompleteRow();

            PdfPTable notificationTable = GetDefaultPdfTable(new PdfPTable(new float[] { 50.0f, 490.0f }));
            notificationTable.SpacingAfter = 10.0f;

            var noteCell = GetDefaultPdfCell(Literals.Note, contactsUnderlinePdfFont);
            noteCell.VerticalAlignment = Element.ALIGN_TOP;
            notificationTable.AddCell(noteCell);

            var notificationCell = GetDefaultPdfTalkingCell(Literals.PricelistNotification);
            notificationCell.VerticalAlignment = Element.ALIGN_TOP;
            notificationTable.AddCell(notificationCell);

            PdfPTable headerTable = GetDefaultPdfTable(new PdfPTable(1));
            headerTable.AddCell(GetDefaultPdfCell(Literals.Questions, contactsPdfFont));

            PdfPTable roofTypeTable = GetDefaultPdfTable(new PdfPTable(new float[] {160.0f, 80.0f, 300.0f} ));
            roofTypeTable.AddCell(GetDefaultPdfCell(Literals.RoofParameters, contactsUnderlinePdfFont));
            roofTypeTable.CompleteRow();
            roofTypeTable.AddCell(GetDefaultPdfCell(Literals.TotalArea, contactsPdfFont));

            // Simplified orders subtract each positive surface's SubtractableArea. Other orders
            // subtract the areas of the negative surfaces. Example: positive surfaces of 120 and
            // 80 m² with a negative surface of 15 m² give 185 m². Only elements that SafeCast
            // yields as IAreaCalculable are counted.
            var totalArea = 0.0;
            if (order.OrderType == OrderTypes.SimplifiedOrder)
            {
                totalArea = order.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(shape => shape.Area - shape.SubtractableArea);
            }
            else
            {
                totalArea = order.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(shape => shape.Area) -
                            order.NegativeSurfaces.SafeCast<IAreaCalculable>().Sum(shape => shape.Area);
            }

            // Replacing the comma forces a dot as decimal separator whatever the culture, so
            // 185,50 becomes 185.50.
            roofTypeTable.AddCell(GetDefaultRightContentAlignedPdfCell(totalArea.ToString("0.00").Replace(",", ".") + " m²", contactsPdfFont));
            roofTypeTable.CompleteRow();

            roofTypeTable.AddCell(GetDefaultPdfCell(Literals.Ridges, contactsPdfFont));
            // Each edge length adds up the Value of every entry in the matching property across
            // the positive surfaces that implement that interface. The gable lines below do the
            // same with the left and right gable properties separately.
            roofTypeTable.AddCell(GetDefaultRightContentAlignedPdfCell(order.PositiveSurfaces.OfType<IRidge>().Sum(item => item.RidgeProperty.Sum(item2 => item2.Value)).ToString("0.00").Replace(",", ".") + " m ", contactsPdfFont));
            roofTypeTable.CompleteRow();

            roofTypeTable.AddCell(GetDefaultPdfCell(Literals.Gutters, contactsPdfFont));
            roofTypeTable.AddCell(GetDefaultRightContentAlignedPdfCell(order.PositiveSurfaces.OfType<IGutter>().Sum(item => item.GutterProperty.Sum(item2 => item2.Value)).ToString("0.00").Replace(",", ".") + " m ", contactsPdfFont));
            roofTypeTable.CompleteRow();

            roofTypeTable.AddCell(GetDefaultPdfCell(Literals.Valleys, contactsPdfFont));
            roofTypeTable.AddCell(GetDefaultRightContentAlignedPdfCell(order.PositiveSurfaces.OfType<IValley>().Sum(item => item.ValleyProperty.Sum(item2 => item2.Value)).ToString("0.00").Replace(",", ".") + " m ", contactsPdfFont));
            roofTypeTable.CompleteRow();

            roofTypeTable.AddCell(GetDefaultPdfCell(Literals.Edges, contactsPdfFont));
            roofTypeTable.AddCell(GetDefaultRightContentAlignedPdfCell(order.PositiveSurfaces.OfType<IEdge>().Sum(item => item.EdgeProperty.Sum(item2 => item2.Value)).ToString("0.00").Replace(",", ".") + " m ", contactsPdfFont));
            roofTypeTable.CompleteRow();

            roofTypeTable.AddCell(GetDefaultPdfCell(Literals.GablesLeft, contactsPdfFont));
            roofTypeTable.AddCell(GetDefaultRightContentAlignedPdfCell(order.PositiveSurfaces.OfType<IGable>().Sum(item => item.GableLeftProperty.Sum(item2 => item2.Value)).ToString("0.00").Replace(",", ".") + " m ", contactsPdfFont));
            roofTypeTable.CompleteRow();

            roofTypeTable.AddCell(GetDefaultPdfCell(Literals.GablesRight, contactsPdfFont));
            roofTypeTable.AddCell(GetDefaultRightContentAlignedPdfCell(order.PositiveSurfaces.OfType<IGable>().Sum(item => item.GableRightProperty.Sum(item2 => item2.Value)).ToString("0.00").Replace(",", ".") + " m ", contactsPdfFont));
            roofTypeTable.CompleteRow();

            // header
            PdfPTable headerOuterTable = GetDefaultPdfTable(new PdfPTable(1));

            PdfPTable orderNumberTable = new PdfPTable(1);
            orderNumberTable = GetDefaultPdfTable(orderNumberTable);


            // The same five-column right-aligned order-number row that GetPageHeader builds.
            PdfPTable orderNumberTemporaryTable = new PdfPTable(5);
            orderNumberTemporaryTable = GetDefaultPdfTable(orderNumberTemporaryTable);

            var orderNumberHeader = GetDefaultRightContentAlignedPdfCell(Literals.OrderNumber, contactsPdfFont);
            orderNumberHeader.Colspan = 4;
            var orderNumberValue = GetDefaultRightContentAlignedPdfCell(order.OrderNumber, contactsPdfFont);

            orderNumberTemporaryTable.AddCell(orderNumberHeader);
            orderNumberTemporaryTable.AddCell(orderNumberValue);
            orderNumberTemporaryTable.CompleteRow();

            orderNumberTable.AddCell(orderNumberTemporaryTable);

            var dividerLine = GetHeaderPdfBorderLineTable();
            dividerLine.SpacingAfter = 0;
            dividerLine.SpacingBefore = 0;

            // The same rule table is added twice, which gives the double line used under the page
            // headers.
            orderNumberTable.AddCell(dividerLine);
            orderNumberTable.AddCell(dividerLine);

            // Sets the top-to-bottom order of the page. Each sub-table goes into its own row of
            // the one-column table.
            headerOuterTable.AddCell(orderNumberTable);
            headerOuterTable.AddCell(snowTable);
            headerOuterTable.AddCell(angleTable);
            headerOuterTable.AddCell(imageTable);
            headerOuterTable.AddCell(topRow);
            headerOuterTable.AddCell(notificationTable);
            headerOuterTable.AddCell(headerTable);
            headerOuterTable.AddCell(roofTypeTable);

            return headerOuterTable;
        }

        #endregion

        #region Excel helpers

        /// <summary>
        /// Catalog numbers of the first investor category, in display order. Each read builds a new
        /// list, so callers cannot change the set.
        /// </summary>
        private List<string> investorFirstRows
        {
            get { return new List<string>() { "1.1", "1.2", "2.1", "2.2", "3.1", "3.2", "3.5", "3.6", "3.7", "3.9", "3.15", "3.19", "5.1", "5.2", "5.3", "5.4", "6.1", "6.2", "6.3", "6.4", "6.5", "6.6", "6.7", "6.8", "7.1", "9.1" }; }
        }

        /// <summary>
        /// Catalog numbers of the second investor category, in display order.
        /// </summary>
        private List<string> investorSecondRows
        {
            get { return new List<string>() { "3.10", "4.2", "4.3", "4.4", "7.2", "7.6", "8.1", "8.2", "8.3", "8.4", "10.4", "10.5", "11.5", "11.6", "11.7", "11.8", "12.1", "12.2", "12.4", "13.4", "13.10", "13.12"
                                            }; }
        }

        /// <summary>
        /// The third category is every pricelist product that is in neither fixed list, ordered
        /// with ProductCatalogNumberComparer. Sorting applies to the new list from ToList, so the
        /// pricelist's own order is unchanged.
        /// </summary>
        private List<string> GetInvestorThirdRows(Order order)
        {
            var theRest = order.Pricelist.Products.Where(item => !investorFirstRows.Contains(item.CatalogNumber) && !investorSecondRows.Contains(item.CatalogNumber)).ToList<Product>();
            theRest.Sort(new ProductCatalogNumberComparer());
            var finalRest = theRest.Select(item => item.CatalogNumber).ToList();

            return finalRest;
        }

        #endregion

        #region Export functions

        /// <summary>
        /// Writes the investor PDF to a memory stream and returns it rewound to position 0. The
        /// caller owns the stream and must close it. CloseStream is false so that closing the
        /// document does not close the stream. Pages follow in order: contacts and introduction,
        /// second-page prose, the three product categories, an optional special-offer page, and the
        /// snow page.
        /// </summary>
        private Stream ExportInvestorPdf(Order order, bool includeSpecialOfferPages)
        {

            iTextSharp.text.Document doc = new iTextSharp.text.Document();
            // Only the top margin changes, to 20pt. The other three margins keep the document
            // defaults.
            doc.SetMargins(doc.LeftMargin, doc.RightMargin, 20, doc.BottomMargin);

            var stream = new MemoryStream();

            PdfWriter pw = PdfWriter.GetInstance(doc, stream);
            // Full compression shrinks the file and does not change the page content.
            pw.SetFullCompression();
            pw.CloseStream = false;

            doc.Open();

            doc.Add(GetHeaderPdfTable(order.Distributor));
            doc.Add(GetHeaderPdfBorderLineTable());
            doc.Add(GetContactsPdfTable(order.Distributor));
            doc.Add(GetTitleTable());
            doc.Add(GetOrderInformationPdfTable(order));

            // Shows either the custom regional manager contact or the one linked to the order. The
            // same rule is used in ResolveXlsString.
            if (order.UseCustomRegionalManager)
            {
                doc.Add(GetUserInformationTable(order.CustomRegionalManagerPhone, order.CustomRegionalManagerEmail));
            }
            else
            {
                doc.Add(GetUserInformationTable(order.BetaRegionalManager.PhoneNumber, order.BetaRegionalManager.Email));
            }

            doc.Add(GetFirstPageTalking());

            doc.NewPage();
            doc.Add(GetSecondPageTalking(order));

            doc.NewPage();
            // Only the first category prints totals. That flag also changes how missing unit
            // counts are handled in GetProductTable.
            doc.Add(GetProductTable(order, investorFirstRows, GetProductTableHeader(Literals.FirstCategory, order), true));
            doc.Add(GetProductTable(order, investorSecondRows, GetProductTableHeader(Literals.SecondCategory, order), false));
            doc.Add(GetProductTable(order, GetInvestorThirdRows(order), GetProductTableHeader(Literals.ThirdCategory, order), false));

            if (includeSpecialOfferPages)
            {
                doc.NewPage();
                doc.Add(GetSpecialOfferTable(order));
            }

            doc.NewPage();
            doc.Add(GetSnowProtectionTable(order));

            doc.Close();

            stream.Seek(0, SeekOrigin.Begin);

            return stream;
        }

        /// <summary>
        /// Writes the standard PDF, without the special-offer page, to path and closes the stream.
        /// </summary>
        public void ExportInvestorPdf(Order order, string path)
        {
            Stream pdfStream = ExportInvestorPdf(order, false);
            pdfStream.SaveToFile(path);
            pdfStream.Close();
        }

        /// <summary>
        /// Same as the standard export but includes the special-offer page.
        /// </summary>
        public void ExportInvestorPdfExtended(Order order, string path)
        {
            Stream pdfStream = ExportInvestorPdf(order, true);
            pdfStream.SaveToFile(path);
            pdfStream.Close();
        }

        /// <summary>
        /// File.WriteAllText with no encoding argument writes UTF-8 without a byte order mark and
        /// overwrites any existing file.
        /// </summary>
        public void ExportInvestorXls(Order order, string path, bool isXls2000 = false)
        {
            string xmlString = ExportInvestorXls(order, isXls2000);
            File.WriteAllText(path, xmlString);
        }

        public void ExportProjectantXls(Order order, string path, bool isXls2000 = false)
        {
            string xmlString = ExportProjectantXls(order, isXls2000);
            File.WriteAllText(path, xmlString);
        }

        public void ExportRooferXls(Order order, string path, bool isXls2000 = false)
        {
            string xmlString = ExportRooferXls(order, isXls2000);
            File.WriteAllText(path, xmlString);
        }

        /// <summary>
        /// Returns a file name and the file's bytes. The name is the order number, plus " - " and
        /// the suffix when one is given, plus .xls or .pdf. For example, order 1234 with the suffix
        /// "copy" as InvestorXls gives "1234 - copy.xls". Spreadsheets are the template text as
        /// UTF-8 bytes, and PDFs are the rendered stream. An export type not handled below returns
        /// a pair with null name and null content.
        /// </summary>
        public KeyValuePair<string, byte[]> GetExport(Order order, ExportTypes exportType, string suffix = null)
        {
            string filename = order.OrderNumber;

            if (suffix != null)
                filename = filename + " - " + suffix;

            if (exportType == ExportTypes.InvestorXls ||
                exportType == ExportTypes.ProjectantXls ||
                exportType == ExportTypes.RooferXls ||
                exportType == ExportTypes.InvestorXls2000 ||
                exportType == ExportTypes.ProjectantXls2000 ||
                exportType == ExportTypes.RooferXls2000)
                filename = filename + ".xls";
            else
                filename = filename + ".pdf";

            if (exportType == ExportTypes.InvestorXls)
                return new KeyValuePair<string, byte[]>(filename, Encoding.UTF8.GetBytes(ExportInvestorXls(order)));
            else if (exportType == ExportTypes.RooferXls)
                return new KeyValuePair<string, byte[]>(filename, Encoding.UTF8.GetBytes(ExportRooferXls(order)));
            else if (exportType == ExportTypes.ProjectantXls)
                return new KeyValuePair<string, byte[]>(filename, Encoding.UTF8.GetBytes(ExportProjectantXls(order)));
            else if (exportType == ExportTypes.InvestorPdf)
                return new KeyValuePair<string, byte[]>(filename, ExportInvestorPdf(order, false).ReadStreamIntoArray());
            else if (exportType == ExportTypes.InvestorPdfExtended)
                return new KeyValuePair<string, byte[]>(filename, ExportInvestorPdf(order, true).ReadStreamIntoArray());
            else if (exportType == ExportTypes.InvestorXls2000)
                return new KeyValuePair<string, byte[]>(filename, Encoding.UTF8.GetBytes(ExportInvestorXls(order, true)));
            else if (exportType == ExportTypes.RooferXls2000)
                return new KeyValuePair<string, byte[]>(filename, Encoding.UTF8.GetBytes(ExportRooferXls(order, true)));
            else if (exportType == ExportTypes.ProjectantXls2000)
                return new KeyValuePair<string, byte[]>(filename, Encoding.UTF8.GetBytes(ExportProjectantXls(order, true)));
            else
                return new KeyValuePair<string, byte[]>(null, null);
        }

        /// <summary>
        /// Roofer spreadsheet: every priced product with a positive count, in catalog order,
        /// followed by ten blank rows. Each SpreadsheetML row puts the catalog number, name and
        /// unit in columns 2, 3 and 10, quantity in column 12, unit price in column 13 (merged
        /// across 14), a zero discount in column 15, and a column-16 formula. The formula
        /// recomputes quantity × price less the discount, so an edit in the sheet updates the row.
        /// </summary>
        private string ExportRooferXls(Order order, bool isXls2000 = false)
        {
            //Copy template
            string templateType = isXls2000 ? "Excel.Roofer2000.xml" : "Excel.Roofer.xml";
            FileInfo thisExecutable = new FileInfo(Assembly.GetExecutingAssembly().Location);
            // The template file must sit in the assembly's directory. File.ReadAllText throws when
            // it is missing.
            string content = File.ReadAllText(thisExecutable.DirectoryName + "\\" + templateType);

            content = ResolveXlsString(content, order);

            var productService = ServicesRepository.Current.GetService<IProductService>();
            string rowTemplate = "<Row ss:AutoFitHeight=\"0\" ss:Height=\"15.75\" ss:StyleID=\"s141\">";
            rowTemplate += "\n    <Cell ss:Index=\"2\"><Data ss:Type=\"String\">{0}</Data></Cell>";
            rowTemplate += "\n    <Cell><Data ss:Type=\"String\">{1}</Data></Cell>";
            rowTemplate += "\n    <Cell ss:Index=\"10\"><Data ss:Type=\"String\">{2}</Data></Cell>";
            rowTemplate += "\n    <Cell ss:Index=\"12\" ss:StyleID=\"s142\"><Data ss:Type=\"Number\">{3}</Data></Cell>";
            rowTemplate += "\n    <Cell ss:MergeAcross=\"1\" ss:StyleID=\"s153\"><Data ss:Type=\"Number\">{4}</Data></Cell>";
            rowTemplate += "\n    <Cell ss:StyleID=\"s153\"><Data ss:Type=\"Number\">0</Data></Cell>";
            // The stored value {5} is quantity × price. Because the discount column starts at 0,
            // it matches what the formula computes until someone enters a discount.
            rowTemplate += "\n    <Cell ss:Index=\"16\" ss:StyleID=\"s142\" ss:Formula=\"=(INDIRECT(ADDRESS(ROW(),12)) * INDIRECT(ADDRESS(ROW(),13))) - ((INDIRECT(ADDRESS(ROW(),15))/100) * INDIRECT(ADDRESS(ROW(),12)) * INDIRECT(ADDRESS(ROW(),13)))\"><Data ss:Type=\"Number\">{5}</Data></Cell>";
            rowTemplate += "\n</Row>";

            // 2000-style templates are HTML tables with Office attributes. Here the value goes
            // into x:num and the line total is only an x:fmla formula, with no cached result, so
            // the {5} argument is unused.
            if (isXls2000)
            {
                rowTemplate = "<tr class=xl45 height=21 style='mso-height-source:userset;height:15.75pt'>";
                rowTemplate += "   <td height=21 class=xl45 style='height:15.75pt'></td>";
                rowTemplate += "   <td class=xl45>{0}</td>";
                rowTemplate += "   <td class=xl45>{1}</td>";
                rowTemplate += "   <td class=xl45></td>";
                rowTemplate += "   <td class=xl45></td>";
                rowTemplate += "   <td class=xl45></td>";
                rowTemplate += "   <td class=xl45></td>";
                rowTemplate += "   <td colspan=2 class=xl45 style='mso-ignore:colspan'></td>";
                rowTemplate += "   <td class=xl45>{2}</td>";
                rowTemplate += "   <td class=xl45></td>";
                rowTemplate += "   <td class=xl46 align=right x:num=\"{3}\">{3}</td>";
                rowTemplate += "   <td class=xl46 align=right colspan=2 x:num=\"{4}\">{4}</td>";
                rowTemplate += "   <td class=xl46>0</td>";
                rowTemplate += "   <td class=xl46 align=right x:fmla=\"=(INDIRECT(ADDRESS(ROW(),12)) * INDIRECT(ADDRESS(ROW(),13))) - ((INDIRECT(ADDRESS(ROW(),15))/100) * INDIRECT(ADDRESS(ROW(),12)) * INDIRECT(ADDRESS(ROW(),13)))\"></td>";
                rowTemplate += "</tr>";
            }

            string firstRows = string.Empty;

            double totalPrice = 0;

            int itemCount = 0;

            // Sorts the order's own pricelist product list in place, so any code that reads it
            // later sees it in catalog-number order.
            order.Pricelist.Products.Sort(new ProductCatalogNumberComparer());
            foreach (Product product in order.Pricelist.Products)
            {
                if (product.UnitCount > 0)
                {
                    // Catalog numbers 3.8 and 3.11 never appear in the roofer export.
                    if ( product.CatalogNumber == "3.8" || 
                         product.CatalogNumber == "3.11")
                        continue;

                    ProductLocalization productLocalization = productService.GetProductLocalization(product, order.InterfaceCulture);

                    // The quantity comes from the order's product reference for the catalog
                    // number, not from the pricelist product being looped over.
                    double unitCount = order.GetProductReferenceByCatalogNumber(product.CatalogNumber).UnitCount;

                    decimal unitPrice = productService.GetProductPrice(product, order.Pricelist, order.ProductDisplayCategory) ?? 0;

                    if (!isXls2000)
                    {
                        // Commas become dots so the numbers parse in the sheet whatever the
                        // culture. Example: 2.5 units at 120.50 give "2.5", "120.50" and "301.25".
                        firstRows += "\n" + string.Format(rowTemplate, product.CatalogNumber, productLocalization.ProductName, productLocalization.ProductUnit, unitCount.ToString().Replace(",", "."), unitPrice.ToString().Replace(",", "."), (unitCount * Convert.ToDouble(unitPrice)).ToString().Replace(",", "."));
                    }
                    else
                    {
                        firstRows += "\n" + string.Format(rowTemplate, product.CatalogNumber, productLocalization.ProductName, productLocalization.ProductUnit, unitCount.ToString().Replace(",", "."), unitPrice.ToString().Replace(",", "."), (unitCount * Convert.ToDouble(unitPrice)).ToString());
                    }

                    totalPrice += unitCount * Convert.ToDouble(unitPrice);
                    itemCount++;
                }
            }
            
            string emptyRow = "<Row ss:AutoFitHeight=\"0\" ss:Height=\"15.75\" ss:StyleID=\"s141\">";
            emptyRow += "\n    <Cell ss:Index=\"2\"><Data ss:Type=\"String\"></Data></Cell>";
            emptyRow += "\n    <Cell><Data ss:Type=\"String\"></Data></Cell>";
            emptyRow += "\n    <Cell ss:Index=\"10\"><Data ss:Type=\"String\"></Data></Cell>";
            emptyRow += "\n    <Cell ss:Index=\"12\" ss:StyleID=\"s142\"></Cell>";
            emptyRow += "\n    <Cell ss:MergeAcross=\"1\" ss:StyleID=\"s153\"></Cell>";
            emptyRow += "\n    <Cell ss:Index=\"16\" ss:StyleID=\"s142\" ss:Formula=\"=(INDIRECT(ADDRESS(ROW(),12)) * INDIRECT(ADDRESS(ROW(),13))) - ((INDIRECT(ADDRESS(ROW(),15))/100) * INDIRECT(ADDRESS(ROW(),12)) * INDIRECT(ADDRESS(ROW(),13)))\"><Data ss:Type=\"Number\"></Data></Cell>";
            emptyRow += "\n</Row>";

            if (isXls2000)
            {
                emptyRow = "<tr class=xl45 height=21 style='mso-height-source:userset;height:15.75pt'>";
                emptyRow += "   <td height=21 class=xl45 style='height:15.75pt'></td>";
                emptyRow += "   <td class=xl45></td>";
                emptyRow += "   <td colspan=5></td>";
                emptyRow += "   <td colspan=2 class=xl45 style='mso-ignore:colspan'></td>";
                emptyRow += "   <td class=xl45></td>";
                emptyRow += "   <td class=xl45></td>";
                emptyRow += "   <td class=xl46 align=right x:num=\"\"></td>";
                emptyRow += "   <td class=xl46 align=right colspan=2 x:num=\"\"></td>";
                emptyRow += "   <td class=xl45></td>";
                emptyRow += "   <td class=xl46 align=right x:num=\"\"></td>";
                emptyRow += "</tr>";
            }

            // Ten blank rows are added for manual entries after the generated products.
            for (int i = 0; i < 10; i++)
            {
                firstRows += "\n" + emptyRow;
            }

            // The last formula row is itemCount + 35 and the product count is itemCount + 10,
            // which counts the blank rows. Seven products give 42 and 17. totalPrice is written
            // unformatted in the current culture.
            content = content.Replace("{formulaLastRow_Excel2000}", (itemCount + 35).ToString());
            content = content.Replace("{FirstRows}", firstRows);
            content = content.Replace("{totalPrice}", totalPrice.ToString());
            content = content.Replace("{productCount}", (itemCount + 10).ToString());

            return content;
        }

        /// <summary>
        /// Investor spreadsheet: shared placeholders, snow scheme, generation date, roof
        /// measurements, then three product sections. Only the first section contributes to
        /// {totalPrice}, which feeds both the net total and the total including VAT.
        /// </summary>
        private string ExportInvestorXls(Order order, bool isXls2000 = false)
        {
            //Copy template
            string templateType = isXls2000 ? @"\Excel.Investor2000.xml" : @"\Excel.Investor.xml";

            FileInfo thisExecutable = new FileInfo(Assembly.GetExecutingAssembly().Location);
            // This template name already starts with a backslash, so it is appended directly to
            // the directory name.
            string content = File.ReadAllText(thisExecutable.DirectoryName + templateType);
            content = ResolveXlsString(content, order);
            
            // snow

            string currentSchemeDescpition = string.Empty;
            // Same A–F description mapping as the PDF snow page. Any other letter gets no
            // description.
            if (order.SnowSchemeSelection == "A")
                currentSchemeDescpition = Literals.SnowA;
            if (order.SnowSchemeSelection == "B")
                currentSchemeDescpition = Literals.SnowB;
            if (order.SnowSchemeSelection == "C")
                currentSchemeDescpition = Literals.SnowC;
            if (order.SnowSchemeSelection == "D")
                currentSchemeDescpition = Literals.SnowD;
            if (order.SnowSchemeSelection == "E")
                currentSchemeDescpition = Literals.SnowE;
            if (order.SnowSchemeSelection == "F")
                currentSchemeDescpition = Literals.SnowF;

            content = content.Replace("{snowScheme}", order.SnowSchemeSelection + currentSchemeDescpition);

            // The 2000 template gets the culture's short date. The XML template gets a
            // SpreadsheetML date-time: year, zero-padded month and day, and a midnight time part.
            if (isXls2000)
                content = content.Replace("{dateGenerated}", DateTime.Now.ToShortDateString());
            else
                content = content.Replace("{dateGenerated}", string.Format("{0}-{1}-{2}T00:00:00.000", DateTime.Now.Year, DateTime.Now.Month.ToString("00"), DateTime.Now.Day.ToString("00")));

            // total area

            double totalArea = 0.0;

            // Same area rule as in GetSnowProtectionTable: simplified orders subtract
            // SubtractableArea per surface, and other orders subtract the negative surfaces'
            // total.
            if (order.OrderType == OrderTypes.SimplifiedOrder)
            {
                totalArea = order.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(shape => shape.Area - shape.SubtractableArea);
            }
            else
            {
                totalArea = order.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(shape => shape.Area) - order.NegativeSurfaces.SafeCast<IAreaCalculable>().Sum(shape => shape.Area);
            }

            // All measurements are written with two decimals and a dot separator.
            content = content.Replace("{totalArea}", totalArea.ToString("0.00").Replace(",", "."));

            // ridges

            content = content.Replace("{ridges}", order.PositiveSurfaces.OfType<IRidge>().Sum(item => item.RidgeProperty.Sum(item2 => item2.Value)).ToString("0.00").Replace(",", "."));
            content = content.Replace("{gutters}", order.PositiveSurfaces.OfType<IGutter>().Sum(item => item.GutterProperty.Sum(item2 => item2.Value)).ToString("0.00").Replace(",", "."));
            content = content.Replace("{gableLeft}", order.PositiveSurfaces.OfType<IGable>().Sum(item => item.GableLeftProperty.Sum(item2 => item2.Value)).ToString("0.00").Replace(",", "."));
            content = content.Replace("{gableRight}", order.PositiveSurfaces.OfType<IGable>().Sum(item => item.GableRightProperty.Sum(item2 => item2.Value)).ToString("0.00").Replace(",", "."));

            // properties
            content = content.Replace("{valleys}", order.PositiveSurfaces.OfType<IValley>().Sum(item => item.ValleyProperty.Sum(item2 => item2.Value)).ToString("0.00").Replace(",", "."));
            content = content.Replace("{edges}", order.PositiveSurfaces.OfType<IEdge>().Sum(item => item.EdgeProperty.Sum(item2 => item2.Value)).ToString("0.00").Replace(",", "."));

            var productService = ServicesRepository.Current.GetService<IProductService>();
            string rowTemplate = "<Row ss:AutoFitHeight=\"0\" ss:Height=\"15.75\" ss:StyleID=\"s195\">";
            rowTemplate += "\n  <Cell ss:Index=\"2\"><Data ss:Type=\"String\">{0}</Data></Cell>";
            rowTemplate += "\n  <Cell><Data ss:Type=\"String\">{1}</Data></Cell>";
            rowTemplate += "\n  <Cell ss:Index=\"10\"><Data ss:Type=\"String\">{2}</Data></Cell>";
            rowTemplate += "\n  <Cell ss:Index=\"12\"><Data ss:Type=\"Number\">{3}</Data></Cell>";
            rowTemplate += "\n  <Cell ss:StyleID=\"s196\"><Data ss:Type=\"Number\">{4}</Data></Cell>";
            rowTemplate += "\n  <Cell ss:Index=\"16\" ss:StyleID=\"s196\"><Data ss:Type=\"Number\">{5}</Data></Cell>";
            rowTemplate += "\n</Row>";
            if (isXls2000)
            {
                rowTemplate = "<tr class=xl55 height=21 style='mso-height-source:userset;height:15.75pt'>";
                rowTemplate += "\n <td height=21 class=xl55 style='height:15.75pt'></td>";
                rowTemplate += "\n <td class=xl55>{0}</td>";
                rowTemplate += "\n <td class=xl55>{1}</td>";
                rowTemplate += "\n <td class=xl55></td>";
                rowTemplate += "\n <td class=xl55></td>";
                rowTemplate += "\n <td class=xl55></td>";
                rowTemplate += "\n <td class=xl55></td>";
                rowTemplate += "\n <td colspan=2 class=xl55 style='mso-ignore:colspan'></td>";
                rowTemplate += "\n <td class=xl55>{2}</td>";
                rowTemplate += "\n <td class=xl55></td>";
                rowTemplate += "\n <td class=xl55 align=right x:num>{3}</td>";
                rowTemplate += "\n <td class=xl56 align=right x:num=\"{4}\">{4}</td>";
                rowTemplate += "\n <td colspan=2 class=xl55 style='mso-ignore:colspan'></td>";
                rowTemplate += "\n <td class=xl56 align=right x:num=\"{5}\">{5}</td>";
                rowTemplate += "\n</tr>";
            }

            string firstRows = string.Empty;
            string secondRows = string.Empty;
            string thirdRows = string.Empty;

            double totalPrice = 0;
            int itemCount = 0;

            // First section: products are looked up through the product service. A row is written
            // only when it has both a price and a positive count, and only these rows add to
            // totalPrice.
            foreach (string catalogNumber in investorFirstRows)
            {
                Product product = productService.GetProductByCatalogNumber(catalogNumber);
                ProductLocalization productLocalization = productService.GetProductLocalization(product, order.InterfaceCulture);

                double unitCount = order.GetProductReferenceByCatalogNumber(product.CatalogNumber).UnitCount;

                decimal? unitPrice = productService.GetProductPrice(product, order.Pricelist, order.ProductDisplayCategory);
                
                if (unitPrice != null && unitCount > 0)
                {
                    firstRows += ResolveInvestorRowString(rowTemplate, product, productLocalization, unitCount, unitPrice);
                    totalPrice += unitCount * Convert.ToDouble(unitPrice);
                    itemCount++;
                }
            }

            // Second section: every product with a price is listed. A zero count is replaced by
            // the calculation result, and a failed calculation or a zero result becomes 1. These
            // rows count toward itemCount but are not added to totalPrice.
            foreach (string catalogNumber in investorSecondRows)
            {
                Product product = productService.GetProductByCatalogNumber(catalogNumber);
                ProductLocalization productLocalization = productService.GetProductLocalization(product, order.InterfaceCulture);

                double unitCount = order.GetProductReferenceByCatalogNumber(product.CatalogNumber).UnitCount;
                
                decimal? unitPrice = productService.GetProductPrice(product, order.Pricelist, order.ProductDisplayCategory);

                if (unitPrice != null)
                {
                    if (unitCount == 0.0)
                    {
                        try
                        {
                            unitCount = ServicesRepository.Current.GetService<ICalculationService>().GetCalculation(product).PerformCalculation(order, false);
                        }
                        catch
                        {
                            unitCount = 0.0;
                        }

                        if (unitCount == 0)
                            unitCount = 1.0;
                    }
                        

                    secondRows += ResolveInvestorRowString(rowTemplate, product, productLocalization, unitCount, unitPrice);
                    itemCount++;
                }
            }


            // Third section: the same rules as the second, but the product is taken from the
            // order's reference for each remaining pricelist catalog number.
            foreach (string catalogNumber in GetInvestorThirdRows(order))
            {
                Product product = order.GetProductReferenceByCatalogNumber(catalogNumber);
                ProductLocalization productLocalization = productService.GetProductLocalization(product, order.InterfaceCulture);
                
                double unitCount = order.GetProductReferenceByCatalogNumber(product.CatalogNumber).UnitCount;
                
                decimal? unitPrice = productService.GetProductPrice(product, order.Pricelist, order.ProductDisplayCategory);
                
                if (unitPrice != null)
                {
                    if (unitCount == 0.0)
                    {
                        try
                        {
                            unitCount = ServicesRepository.Current.GetService<ICalculationService>().GetCalculation(product).PerformCalculation(order, false);
                        }
                        catch
                        {
                            unitCount = 0.0;
                        }

                        if (unitCount == 0)
                            unitCount = 1.0;
                    }

                    thirdRows += ResolveInvestorRowString(rowTemplate, product, productLocalization, unitCount, unitPrice);
                    itemCount++;
                }
            }

            // Only first-section rows make up the total. For example, first-section rows of 100
            // and 50 give "150.00", however many rows the other sections have.
            content = content.Replace("{totalPrice}", totalPrice.ToString("0.00"));
            content = content.Replace("{totalPriceIncludingVat}", (totalPrice * (1 + order.ValueAddedTaxPercentage / 100)).ToString("0.00"));
            content = content.Replace("{FirstRows}", firstRows);
            content = content.Replace("{SecondRows}", secondRows);
            content = content.Replace("{ThirdRows}", thirdRows);

            // The last page break moves down with the number of rows: 94 + itemCount + 11 for the
            // 2000 layout, and 94 + itemCount + 10 for the XML layout. Twenty rows give 125 and
            // 124.
            content = content.Replace("{LastPageBreakRowIndex}", isXls2000 ? (94 + itemCount + 11).ToString() : (94 + itemCount + 10).ToString());

            return content;
        }

        /// <summary>
        /// Projectant spreadsheet: a fixed list of catalog numbers with positive counts, priced
        /// without any discount column, followed by the designer's share of the total.
        /// </summary>
        private string ExportProjectantXls(Order order, bool isXls2000 = false)
        {
            string templateType = isXls2000 ? "Excel.Projectant2000.xml" : "Excel.Projectant.xml";

            //Copy template
            FileInfo thisExecutable = new FileInfo(Assembly.GetExecutingAssembly().Location);
            string content = File.ReadAllText(thisExecutable.DirectoryName + "\\" + templateType);

            content = ResolveXlsString(content, order);

            // projectant catalog numbers

            var projectantCatalogNumbers = new List<string>()
                                           {
                                               "1.1",
                                               "1.2",
                                               "2.1",
                                               "2.2",
                                               "3.1",
                                               "3.2",
                                               "3.5",
                                               "3.6",
                                               "3.7",
                                               "3.9",
                                               "3.15",
                                               "3.19",
                                               "4.2",
                                               "4.3",
                                               "5.1",
                                               "5.2",
                                               "5.3",
                                               "5.4",
                                               "6.1",
                                               "6.2",
                                               "6.3",
                                               "6.4",
                                               "6.5",
                                               "6.6",
                                               "6.7",
                                               "6.8",
                                               "7.1",
                                               "7.2",
                                               "7.7",
                                               "9.1",
                                               "13.4",
                                               "13.10",
                                               "13.12"
                                           };

            var productService = ServicesRepository.Current.GetService<IProductService>();
            string rowTemplate = "<Row ss:AutoFitHeight=\"0\" ss:Height=\"15.75\" ss:StyleID=\"s141\">";
            rowTemplate += "\n    <Cell ss:Index=\"2\"><Data ss:Type=\"String\">{0}</Data></Cell>";
            rowTemplate += "\n    <Cell><Data ss:Type=\"String\">{1}</Data></Cell>";
            rowTemplate += "\n    <Cell ss:Index=\"10\"><Data ss:Type=\"String\">{2}</Data></Cell>";
            rowTemplate += "\n    <Cell ss:Index=\"12\" ss:StyleID=\"s142\"><Data ss:Type=\"Number\">{3}</Data></Cell>";
            rowTemplate += "\n    <Cell ss:MergeAcross=\"1\" ss:StyleID=\"s153\"><Data ss:Type=\"Number\">{4}</Data></Cell>";
            // Unlike the roofer row, the formula here is just quantity × price.
            rowTemplate += "\n    <Cell ss:Index=\"16\" ss:StyleID=\"s142\" ss:Formula=\"=INDIRECT(ADDRESS(ROW(),12)) * INDIRECT(ADDRESS(ROW(),13))\"><Data ss:Type=\"Number\">{5}</Data></Cell>";
            rowTemplate += "\n</Row>";

            if (isXls2000)
            {
                rowTemplate = "<tr class=xl45 height=21 style='mso-height-source:userset;height:15.75pt'>";
                rowTemplate += "   <td height=21 class=xl45 style='height:15.75pt'></td>";
                rowTemplate += "   <td class=xl45>{0}</td>";
                rowTemplate += "   <td class=xl45>{1}</td>";
                rowTemplate += "   <td class=xl45></td>";
                rowTemplate += "   <td class=xl45></td>";
                rowTemplate += "   <td class=xl45></td>";
                rowTemplate += "   <td class=xl45></td>";
                rowTemplate += "   <td colspan=2 class=xl45 style='mso-ignore:colspan'></td>";
                rowTemplate += "   <td class=xl45>{2}</td>";
                rowTemplate += "   <td class=xl45></td>";
                rowTemplate += "   <td class=xl46 align=right x:num=\"{3}\">{3}</td>";
                rowTemplate += "   <td class=xl46 align=right colspan=2 x:num=\"{4}\">{4}</td>";
                rowTemplate += "   <td class=xl45></td>";
                rowTemplate += "   <td class=xl46 align=right x:fmla=\"=INDIRECT(ADDRESS(ROW(),12)) * INDIRECT(ADDRESS(ROW(),13))\"></td>";
                rowTemplate += "</tr>";
            }

            string firstRows = string.Empty;

            double totalPrice = 0;
            int itemCount = 0;

            foreach (string catalogNumber in projectantCatalogNumbers)
            {
                Product product = productService.GetProductByCatalogNumber(catalogNumber);
                ProductLocalization productLocalization = productService.GetProductLocalization(product, order.InterfaceCulture);

                double unitCount = order.GetProductReferenceByCatalogNumber(product.CatalogNumber).UnitCount;

                // Products without a positive count are skipped. A null price becomes 0, so a
                // product without a price is still listed at zero.
                if (unitCount <= 0)
                    continue;

                decimal unitPrice = productService.GetProductPrice(product, order.Pricelist, order.ProductDisplayCategory) ?? 0;

                if (!isXls2000)
                {
                    firstRows += "\n" + string.Format(rowTemplate, product.CatalogNumber, productLocalization.ProductName, productLocalization.ProductUnit, unitCount.ToString().Replace(",", "."), unitPrice.ToString().Replace(",", "."), (unitCount * Convert.ToDouble(unitPrice)).ToString().Replace(",", "."));
                }
                else
                {
                    firstRows += "\n" + string.Format(rowTemplate, product.CatalogNumber, productLocalization.ProductName, productLocalization.ProductUnit, unitCount.ToString().Replace(",", "."), unitPrice.ToString().Replace(",", "."), (unitCount * Convert.ToDouble(unitPrice)).ToString());
                }
                itemCount++;
                totalPrice += unitCount * Convert.ToDouble(unitPrice);
            }
            
            content = content.Replace("{FirstRows}", firstRows);

            // Only the 2000 template forces a dot in the total. The XML template gets the current
            // culture's plain ToString.
            if (isXls2000)
                content = content.Replace("{totalPrice}", totalPrice.ToString().Replace(",","."));
            else
                content = content.Replace("{totalPrice}", totalPrice.ToString());
            
            content = content.Replace("{itemCount}", itemCount.ToString());
            // The last formula row is itemCount + 25. Ten products give 35.
            content = content.Replace("{formulaLastRow_Excel2000}", (itemCount + 25).ToString());

            // projectant share
            double projectantSharePrice = (order.Projectant.SharePercentage / 100.0) * totalPrice;
            content = content.Replace("{projectantShareValue}", string.Format("{0} {1}", projectantSharePrice.ToString("0.00").Replace(",", "."), order.GeographicCulture.CultureCurrency));

            return content;
        }

        /// <summary>
        /// Passes the data table to the DataTable2Excel library with a fixed list of fifteen column
        /// widths. The first width applies to the first column, the second to the second, and so
        /// on.
        /// </summary>
        public void ExportOrderListXls(DataTable data, string filePath)
        {
            WorkbookProperties properties = new WorkbookProperties();
            properties.Style.ColumnWidths = new List<int>() { 65, 75, 90, 200, 75, 90, 100, 100, 100, 100, 100, 100, 100, 100, 100 }.ToArray();
            DataTable2Excel.Operations.Operations.ExportDataTable(data, filePath, properties);
        }

        /// <summary>
        /// Formats one investor row. Catalog numbers in the subtraction list get a note appended to
        /// the name: SubtractFrom31 after six spaces for 12.1, and SubtractFrom11 after four spaces
        /// for the rest. With isPdf set, only that name is returned. Otherwise the template is
        /// filled with the catalog number, name, unit, quantity, price and line total, and a
        /// newline is put first.
        /// </summary>
        private static string ResolveInvestorRowString(string template, Product product, ProductLocalization productLocalization, double unitCount, decimal? unitPrice, bool isPdf = false)
        {
            var subtractionCatalogNumbers =
                   new List<string>{
                                       "8.1",
                                       "11.5",
                                       "11.6",
                                       "11.7",
                                       "12.1",
                                       "12.2",
                                        "12.4",
                                       "9.3",
                                       "10.1",
                                       "11.1",
                                       "11.3",
                                       "11.4",
                                       "11.9",
                                       "11.10",
                                       "11.11",
                                       "12.3"
                                   };

            string productName = productLocalization.ProductName;

            if (subtractionCatalogNumbers.Contains(product.CatalogNumber))
            {
                if (product.CatalogNumber == "12.1")
                    productName = productName + "      " + Literals.SubtractFrom31;
                else
                    productName = productName + "    " + Literals.SubtractFrom11;
            }

            if (isPdf) return productName;

            // Commas become dots in every number. Example: 12 units at 85.5 give "12", "85.5" and
            // "1026". A null unitPrice prints as an empty string and counts as 0 in the product.
            return "\n" + string.Format(
                    template,
                    product.CatalogNumber,
                    productName,
                    productLocalization.ProductUnit,
                    unitCount.ToString().Replace(",", "."),
                    unitPrice.ToString().Replace(",", "."),
                    (unitCount * Convert.ToDouble(unitPrice)).ToString().Replace(",", ".")     
                    );
        }

        #endregion

        #endregion

        #region IOrderService methods (save)

        /// <summary>
        /// Stamps LastUpdateDate on the caller's order, then serializes a TransferOrder snapshot
        /// with BinaryFormatter. The order keeps the new date even when writing fails.
        /// FileMode.Create overwrites an existing file.
        /// </summary>
        public void SaveFile(Order order, string path)
        {
            order.LastUpdateDate = DateTime.Now;
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                {
                    var transferOrder = TransferOrder.GetTransferOrder(order);
                    var formatter = new BinaryFormatter();
                    formatter.Serialize(fs, transferOrder);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region IOrderService methods (load)

        /// <summary>
        /// Reads a file written by SaveFile. TransferOrderBinder, as the formatter's
        /// SerializationBinder, decides which types the serialized names resolve to. The cast
        /// throws if the stream holds something other than a TransferOrder. applyNewPricelist is
        /// passed through to GetProperOrder.
        /// </summary>
        public Order LoadFile(string path, bool applyNewPricelist)
        {
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    var formatter = new BinaryFormatter();
                    formatter.Binder = new TransferOrderBinder();
                    var transferOrder = (TransferOrder)formatter.Deserialize(fs);
                    var order = TransferOrder.GetProperOrder(transferOrder, applyNewPricelist, false);
                    return order;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same as LoadFile but reads from the stream's current position and leaves the stream open
        /// for the caller to manage.
        /// </summary>
        public Order LoadStream(Stream stream, bool applyNewPricelist)
        {
            try
            {
                var formatter = new BinaryFormatter();
                formatter.Binder = new TransferOrderBinder();
                var transferOrder = (TransferOrder)formatter.Deserialize(stream);
                var order = TransferOrder.GetProperOrder(transferOrder, applyNewPricelist, false);
                return order;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Database actions

        /// <summary>
        /// Stores an order as two rows: the serialized TransferOrder blob in a BetaOrder, and a
        /// BetaOrderMetadata row with searchable fields that points to it through BetaOrderId. It
        /// requires a current user with a Company, plus a non-null country, region, product
        /// category, family, projectant, building type, sponsor and investor on the order.
        /// </summary>
        public void SaveOrderIntoDatabase(Order order)
        {
            var transferOrder = TransferOrder.GetTransferOrder(order);
            using (MemoryStream memoryStream = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(memoryStream, transferOrder);

                BetaOrderMetadata metadata = ObjectFactory.Default.CreateObject<BetaOrderMetadata>();
                BetaOrder data = ObjectFactory.Default.CreateObject<BetaOrder>();

                data.Data = memoryStream.GetBuffer();

                metadata.BetaCountryId = order.BetaCountry.BetaCountryId;
                metadata.BetaRegionId = order.BetaRegion.BetaRegionId;
                metadata.BuildingLocation = order.BuildingLocation;
                metadata.DateAdded = DateTime.Today;
                // Copies the Id the new BetaOrder carries right after CreateObject, before
                // anything is saved.
                metadata.BetaOrderId = data.Id;
                metadata.OrderNumber = order.OrderNumber;
                metadata.ProductCategoryId = order.ProductCategory.ProductCategoryId;
                metadata.ProductFamilyId = order.ProductFamily.ProductFamilyId;
                metadata.ProjectantId = order.Projectant.Id;
                metadata.BuildingTypeId = order.BuildingType.BuildingTypeId;
                metadata.UserId = AppContext.Current.User.Id;
                metadata.Customer = order.Sponsor.CompanyName;
                metadata.Investor = order.Investor.Name;
                metadata.IsPaid = false;

                // Same area rule as the exports. The result is stored rounded to two decimals, so
                // 185.456 becomes 185.46.
                double totalArea = 0.0;

                if (order.OrderType == OrderTypes.SimplifiedOrder)
                {
                    totalArea = order.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(shape => shape.Area - shape.SubtractableArea);
                }
                else
                {
                    totalArea = order.PositiveSurfaces.SafeCast<IAreaCalculable>().Sum(shape => shape.Area) -
                                order.NegativeSurfaces.SafeCast<IAreaCalculable>().Sum(shape => shape.Area);
                }

                metadata.TotalArea = Math.Round(Convert.ToDecimal(totalArea), 2);
                metadata.CompanyName = AppContext.Current.User.Company.Name;

                // The blob row is saved first and the metadata row in a second SaveChanges, so the
                // order data exists before the metadata that refers to it. If the second save
                // fails, the blob stays saved.
                AppContext.Current.DataContext.BetaOrders.AddObject(data);
                AppContext.Current.DataContext.SaveChanges();
                AppContext.Current.DataContext.BetaOrderMetadatas.AddObject(metadata);
                AppContext.Current.DataContext.SaveChanges();
            }
        }

        /// <summary>
        /// Returns only metadata not marked as deleted.
        /// </summary>
        public ICollection<BetaOrderMetadata> GetAllBetaOrdersFromDatabase()
        {
            var result = AppContext.Current.DataContext.BetaOrderMetadatas.Where(item => item.Deleted == false).ToList();

            return result;
        }

        /// <summary>
        /// Rebuilds an order from a stored blob. It always passes false for applying a new
        /// pricelist, so the prices saved in the blob are kept.
        /// </summary>
        public Order GetProperOrderFromBetaOrder(BetaOrder betaOrder)
        {
            using (MemoryStream stream = new MemoryStream(betaOrder.Data))
            {
                var formatter = new BinaryFormatter();
                formatter.Binder = new TransferOrderBinder();
                return TransferOrder.GetProperOrder((TransferOrder)formatter.Deserialize(stream), false, false);
            }
        }

        /// <summary>
        /// Soft delete: the row stays in the table, Deleted is set, and LastChange is set to one
        /// second after the last order download date from settings.
        /// </summary>
        public void DeleteBetaOrderFromDatabase(BetaOrderMetadata betaOrderMetadata)
        {
            betaOrderMetadata.LastChange = Settings.DefaultSettings.LastOrdersDownloadDate.AddSeconds(1);
            betaOrderMetadata.Deleted = true;
            AppContext.Current.DataContext.SaveChanges();
        }

        /// <summary>
        /// Starts two minutes in the past, so the very first IsConnectedToInternet call already
        /// falls outside the one-minute window and probes the server.
        /// </summary>
        private DateTime lastCheck = DateTime.Now.AddMinutes(-2);

        /// <summary>
        /// Probes the server endpoint at most once a minute and otherwise returns the cached flag.
        /// Any response counts as connected. An exception whose message contains "403" also counts
        /// as connected, because the server answered. Every other failure marks the service as
        /// offline until the next probe.
        /// </summary>
        public bool IsConnectedToInternet()
        {
            if (lastCheck.AddMinutes(1) < DateTime.Now)
            {
                try
                {
                    WebRequest webReq = WebRequest.Create(Identifiers.ServerEndpoint);
                    webReq.GetResponse().Close();
                    isConnectedToInternet = true;
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("403"))
                    {
                        isConnectedToInternet = true;
                    }
                    else
                    {
                        isConnectedToInternet = false;
                    }
                }
                lastCheck = DateTime.Now;
            }

            return isConnectedToInternet;
        }

        /// <summary>
        /// Sends mail through the BetaService client only when the connectivity check passes.
        /// Otherwise it throws a plain Exception with the localized message. All four lists are
        /// converted with ToArray, so each must be non-null. Attachments are name-and-bytes pairs,
        /// the same shape GetExport returns.
        /// </summary>
        public void SendEmail(List<string> recipients, List<string> ccRecipients, List<string> bccRecipients, string subject, string body, List<KeyValuePair<string, byte[]>> attachements)
        {
            if (IsConnectedToInternet())
            {
                var client = AppContext.Current.BetaService;
                client.SendEmail(recipients.ToArray(), ccRecipients.ToArray(), bccRecipients.ToArray(), subject, body, attachements.ToArray());
            }
            else
            {
                throw new Exception(Literals.SendEmailErrorInternet);
            }
        }

        /// <summary>
        /// Upserts a projectant by ProjectantId. A new one gets a LastChange one second after the
        /// last sync date and is added as is. An existing one gets each listed field copied across
        /// with the same LastChange rule. Both paths save immediately.
        /// </summary>
        public void AddOrEditProjectant(Projectant projectant)
        {
            var projectantDatabaseObject = AppContext.Current.DataContext.Projectants.Where(item => item.ProjectantId == projectant.ProjectantId).FirstOrDefault();
            if (projectantDatabaseObject == null)
            {
                projectant.LastChange = Settings.DefaultSettings.LastOthersSynchronizationDate.AddSeconds(1);
                AppContext.Current.DataContext.Projectants.AddObject(projectant);
            }
            else
            {
                projectantDatabaseObject.City = projectant.City;
                projectantDatabaseObject.CompanyName = projectant.CompanyName;
                projectantDatabaseObject.Contract = projectant.Contract;
                projectantDatabaseObject.Deleted = projectant.Deleted;
                projectantDatabaseObject.Email = projectant.Email;
                projectantDatabaseObject.FaxNumber = projectant.FaxNumber;
                projectantDatabaseObject.ICO = projectant.ICO;
                projectantDatabaseObject.LastChange = Settings.DefaultSettings.LastOthersSynchronizationDate.AddSeconds(1);
                projectantDatabaseObject.Name = projectant.Name;
                projectantDatabaseObject.PhoneNumber = projectant.PhoneNumber;
                projectantDatabaseObject.PostalCode = projectant.PostalCode;
                projectantDatabaseObject.SharePercentage = projectant.SharePercentage;
                projectantDatabaseObject.StreetName = projectant.StreetName;
            }
            AppContext.Current.DataContext.SaveChanges();
        }


        /// <summary>
        /// True when at least one metadata row has this RecordId.
        /// </summary>
        public bool OrderMetadataExistsInDatabase(Guid id)
        {
            if (AppContext.Current.DataContext.BetaOrderMetadatas.Where(item => item.RecordId == id).Count() > 0)
                return true; 
            
            return false;
        }
        
        /// <summary>
        /// True when at least one stored order has this BetaOrderId.
        /// </summary>
        public bool OrderExistsInDatabase(Guid id)
        {
            if (AppContext.Current.DataContext.BetaOrders.Where(item => item.BetaOrderId == id).Count() > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Adds an already built BetaOrder row and saves it at once. No metadata row is created
        /// here.
        /// </summary>
        public void SaveOrderIntoDatabase(BetaOrder order)
        {
            AppContext.Current.DataContext.BetaOrders.AddObject(order);
            AppContext.Current.DataContext.SaveChanges();
        }

        /// <summary>
        /// Reads all non-deleted metadata rows through a direct SQL CE connection to the database
        /// file, bypassing the entity context. Columns are read by position, so the table's column
        /// order must match indexes 0 to 18. A NULL in any column cast to Guid, DateTime or bool
        /// throws. TotalArea is parsed from its string form with the current culture.
        /// </summary>
        public List<BetaOrderSynchronizationObject> GetAllMetadatasDirectly()
        {
            var result = new List<BetaOrderSynchronizationObject>();

            try
            {
                SqlCeConnection connection = new SqlCeConnection("Data Source=" + Settings.DefaultDatabaseFilePath + "; Password=YOUR_DATABASE_PASSWORD");
                connection.Open();
                SqlCeCommand selectCommand = new SqlCeCommand("SELECT * FROM BetaOrderMetadata WHERE Deleted = 0", connection);
                SqlCeResultSet resultSet = selectCommand.ExecuteResultSet(ResultSetOptions.Updatable);
                if (resultSet.HasRows)
                {    
                    while (resultSet.Read())
                    {
                        // Each row is wrapped in a synchronization object that carries only the
                        // metadata. No order blob is read here.
                        result.Add(new BetaOrderSynchronizationObject
                        {
                            OrderMetadata = new BetaOrderMetadata
                            {
                                RecordId = (Guid) resultSet[0],
                                ProjectantId = (Guid) resultSet[1],
                                BetaRegionId = (Guid) resultSet[2],
                                BetaCountryId = (Guid) resultSet[3],
                                UserId = (Guid) resultSet[4],
                                ProductFamilyId = (Guid) resultSet[5],
                                ProductCategoryId = (Guid) resultSet[6],
                                DateAdded = (DateTime) resultSet[7],
                                OrderNumber = resultSet[8].ToString(),
                                BuildingLocation = resultSet[9].ToString(),
                                BuildingTypeId = (Guid) resultSet[10],
                                LastChange = (DateTime) resultSet[11],
                                TotalArea = Convert.ToDecimal(resultSet[12].ToString()),
                                BetaOrderId = (Guid) resultSet[13],
                                Deleted = (bool) resultSet[14],
                                CompanyName = resultSet[15].ToString(),
                                Customer = resultSet[16].ToString(),
                                Investor = resultSet[17].ToString(),
                                IsPaid = (bool) resultSet[18]
                            }
                        });
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows the original exception unchanged, so the caller sees the SQL CE error
                // as it was raised.
                throw;
            }
            
            return result;
        }

        #endregion
    }
}
