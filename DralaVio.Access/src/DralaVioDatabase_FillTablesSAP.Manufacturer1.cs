/*
 * Writes a fixed list of 170 manufacturer rows into a local SQLite database through the sqlite-net
 * SQLiteConnection the caller passes in. The one static method keeps no state, reads nothing back
 * and only inserts. It makes one db.Insert call per manufacturer, in ascending ManufacturerCode
 * order from 1 to 300, with gaps where some codes are never used. Each row fills all twelve
 * properties of EntityPCDF_Manufacturer1 and uses empty strings rather than null for unknown
 * parts. The caller must open the connection and create the table mapped for that entity before
 * calling, because Insert writes into the table for the object's type.
 */
using System;
using SQLite;
using Xamarin;
using DralaVio.Access;
using DralaVio.Access.Entities;

namespace DralaVio.Access
{
    #region FillTablesSAP

    public partial class DralaVioDatabase_FillTablesSAP
    {
        /// <summary>
        /// Inserts the rows one at a time and returns nothing. The int that each Insert returns,
        /// the number of rows added, is thrown away, so a failed insert shows up only as an
        /// exception from the library. The method opens no transaction of its own: unless the
        /// caller wraps the call in one, SQLite commits each row separately, and an exception part
        /// way through leaves the earlier rows in place. Nothing checks for rows already present,
        /// so a second call inserts the whole list again unless a key or unique constraint on the
        /// entity rejects the repeats. The ref parameter is never reassigned here.
        /// </summary>
        public static void FillPCDF_Manufacturer1(ref SQLiteConnection db)
        {
            // Code 1 opens the list. Each object initializer sets all twelve properties in the
            // same order. Unknown parts get an empty string, not null, so the stored column holds
            // empty text, and a query for a missing value must test for '' rather than IS NULL. In
            // this row Address2 and Address4 are empty on either side of a filled Address3, so
            // code that prints an address has to skip blank lines instead of stopping at the first
            // one.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 1,
                Manufacturer = "Alpha Therm",
                Address1 = "Nepicar House",
                Address2 = "",
                Address3 = "London Road",
                Address4 = "",
                Town = "Wrotham Heath",
                County = "Kent",
                Postcode = "TN15 7RS",
                Country = "United Kingdom",
                Telephone = "01732 783058",
                Internet = "www.alpha-innovation.co.uk"
            });
            // Code 2 leaves Address1 empty and starts at Address2, and its County and Internet are
            // empty as well. Address lines are not packed from the first field, so a formatter
            // cannot assume Address1 holds the first printed line; it has to walk all four fields
            // and skip the blank ones.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 2,
                Manufacturer = "Argos Building & Heating Supplies",
                Address1 = "",
                Address2 = "United House",
                Address3 = "Goldseal Road",
                Address4 = "",
                Town = "Swanley",
                County = "",
                Postcode = "BR8 8EX",
                Country = "United Kingdom",
                Telephone = "01322 665522",
                Internet = ""
            });
            // Code 3 fills Address1 and leaves Address2 to Address4 empty, so its postal form is
            // Address1, Town, County and Postcode only. Rows differ in how many of the four
            // address lines they use, from none to all four.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 3,
                Manufacturer = "Atlantic 2000",
                Address1 = "PO Box 11",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "Ashton Under Lyne",
                County = "Lancashire",
                Postcode = "OL6 7TR",
                Country = "United Kingdom",
                Telephone = "0161 621 5960",
                Internet = "www.atlanticboilers.com"
            });
            // Code 4 uses Address2 and Address3 and leaves both Address1 and Address4 empty. The
            // text therefore sits in the middle two fields, which is another case where a
            // formatter must skip empty lines at both ends.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 4,
                Manufacturer = "Barlo",
                Address1 = "",
                Address2 = "Barlo House",
                Address3 = "Spinning Jenny Way",
                Address4 = "",
                Town = "Leigh",
                County = "Lancashire",
                Postcode = "WN7 4PE",
                Country = "United Kingdom",
                Telephone = "01942 261291",
                Internet = ""
            });
            // Code 5 has the same Address1, Address3, Town and Postcode as code 238 further down.
            // The two rows are inserted independently and nothing in this method links them, so
            // editing one leaves the other unchanged.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 5,
                Manufacturer = "Baxi Heating UK",
                Address1 = "Brooks House",
                Address2 = "",
                Address3 = "Coventry Road",
                Address4 = "",
                Town = "Warwick",
                County = "Warwickshire",
                Postcode = "CV34 4LL",
                Country = "United Kingdom",
                Telephone = "0844 871 1525",
                Internet = "www.baxi.co.uk"
            });
            // Code 6 fills Address1 to Address3 and every contact field. It is one of the few
            // early rows where no field between Manufacturer and Internet is left empty apart from
            // Address4.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 6,
                Manufacturer = "Broag Remeha",
                Address1 = "Broag Ltd",
                Address2 = "Remeha House",
                Address3 = "Molly Millars Lane",
                Address4 = "",
                Town = "Wokingham",
                County = "Berkshire",
                Postcode = "RG41 2QP",
                Country = "United Kingdom",
                Telephone = "0118 9783434",
                Internet = "www.remeha.com"
            });
            // Code 7 leaves Address1 and Address2 empty and puts its text in Address3 and
            // Address4. Its Telephone starts with a 0044 prefix and a bracketed zero, while most
            // neighbouring rows use the national form. Telephone is therefore free display text,
            // and comparing or dialling it needs the spaces, brackets and prefixes normalised
            // first.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 7,
                Manufacturer = "Maxol (Burco Dean Appliances Ltd)",
                Address1 = "",
                Address2 = "",
                Address3 = "Langham Street",
                Address4 = "Rose Grove",
                Town = "Burnley",
                County = "Lancashire",
                Postcode = "BB12 6AL",
                Country = "United Kingdom",
                Telephone = "0044(0)1282 427241",
                Internet = ""
            });
            // Code 8 shares Address1, Address3, Town and Postcode with code 22 but has a different
            // County and Telephone. A search by postcode returns both manufacturers, so Postcode
            // cannot act as a key for this table; ManufacturerCode is the only value set uniquely
            // in this list.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 8,
                Manufacturer = "Ideal Boilers",
                Address1 = "PO Box 103",
                Address2 = "",
                Address3 = "National Avenue",
                Address4 = "",
                Town = "Kingston Upon Hull",
                County = "East Yorkshire",
                Postcode = "HU5 4JN",
                Country = "United Kingdom",
                Telephone = "01482 492251",
                Internet = "www.idealboilers.com"
            });
            // Code 9 has text only in Address2, Town, Postcode and Country. County, Internet and
            // the other three address lines are empty strings.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 9,
                Manufacturer = "Centurian Gas Products",
                Address1 = "",
                Address2 = "PO Box 323",
                Address3 = "",
                Address4 = "",
                Town = "Ipswich",
                County = "",
                Postcode = "IP1 5JB",
                Country = "United Kingdom",
                Telephone = "01473 241555",
                Internet = ""
            });
            // Code 10 fills Address1 to Address3 and leaves Address4 empty. Its County and
            // Internet are both set, unlike several rows around it.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 10,
                Manufacturer = "Chaffoteaux et Maury",
                Address1 = "MTS (GB) Limited",
                Address2 = "MTS Building",
                Address3 = "Hugenden Avenue",
                Address4 = "",
                Town = "High Wycombe",
                County = "Buckinghamshire",
                Postcode = "HP13 5FT",
                Country = "United Kingdom",
                Telephone = "01494 755600",
                Internet = "www.chaffoteaux.co.uk"
            });
            // Code 11 also fills Address1 to Address3. Its County is empty even though Town and
            // Postcode are set, so County cannot be relied on even for otherwise complete rows.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 11,
                Manufacturer = "Vokera",
                Address1 = "Borderlake House",
                Address2 = "Unit 7",
                Address3 = "Riverside Industrial Estate",
                Address4 = "",
                Town = "London Colney",
                County = "",
                Postcode = "AL2 1HG",
                Country = "United Kingdom",
                Telephone = "08443 910999",
                Internet = "www.vokera.co.uk"
            });
            // Code 12 starts its address at Address2 and leaves Address1 and Address4 empty,
            // following the same middle-field pattern as code 4.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 12,
                Manufacturer = "Clyde Combustions",
                Address1 = "",
                Address2 = "Head Office",
                Address3 = "Cox Lane",
                Address4 = "",
                Town = "Chessington",
                County = "Surrey",
                Postcode = "KT9 1SL",
                Country = "United Kingdom",
                Telephone = "020 8391 2020",
                Internet = "www.clyde4heat.co.uk"
            });
            // Code 13 has a single address line in Address3, with County and Internet empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 13,
                Manufacturer = "Combination Boiler Supplies",
                Address1 = "",
                Address2 = "",
                Address3 = "49 Maple Road",
                Address4 = "",
                Town = "Halesowen",
                County = "",
                Postcode = "B62 8JR",
                Country = "United Kingdom",
                Telephone = "0121 559 2893",
                Internet = ""
            });
            // Code 14 shares Address2, Postcode and Telephone with code 209 further down. The two
            // are separate rows with different codes and nothing here ties them together. Its
            // Address4 names a locality that Town then refines, a pattern several later rows
            // repeat.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 14,
                Manufacturer = "Eco Hometec (UK)",
                Address1 = "Unit 11E",
                Address2 = "Carcroft Enterprise Park",
                Address3 = "",
                Address4 = "Cacroft",
                Town = "Doncaster",
                County = "South Yorks",
                Postcode = "DN6 8DD",
                Country = "United Kingdom",
                Telephone = "01302 722266",
                Internet = ""
            });
            // Code 15 puts its lines in Address3 and Address4 with the first two empty, and leaves
            // County and Internet empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 15,
                Manufacturer = "ELM Leblanc",
                Address1 = "",
                Address2 = "",
                Address3 = "12 Chesterfield Way",
                Address4 = "Off Pump Lane",
                Town = "Hayes",
                County = "",
                Postcode = "UB3 3NW",
                Country = "United Kingdom",
                Telephone = "020 8848 7522",
                Internet = ""
            });
            // Code 16 is the last row in the first unbroken run of codes, 1 to 16.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 16,
                Manufacturer = "Faral Radiators",
                Address1 = "",
                Address2 = "Tropical House",
                Address3 = "Charlwood Road",
                Address4 = "",
                Town = "East Grinstead",
                County = "",
                Postcode = "RH19 2HJ",
                Country = "United Kingdom",
                Telephone = "01342 315757",
                Internet = ""
            });
            // Code 18 follows 16, and no row uses 17. Codes are written explicitly rather than
            // taken from position, so the gaps stay in the table. A lookup must go by
            // ManufacturerCode and never by row index: after this row the row index and the code
            // already differ by one.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 18,
                Manufacturer = "Franco-Belge",
                Address1 = "Unit 1",
                Address2 = "Weston Works",
                Address3 = "Weston Lane",
                Address4 = "Tysley",
                Town = "Birmingham",
                County = "",
                Postcode = "B11 3RP",
                Country = "United Kingdom",
                Telephone = "0121 706 8266",
                Internet = ""
            });
            // Code 19 fills Address1 and Address3 with Address2 empty between them, and sets
            // County, Telephone and Internet.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 19,
                Manufacturer = "Dimplex Gas Boilers",
                Address1 = "Glen Dimplex Boilers",
                Address2 = "",
                Address3 = "Stoney Lane",
                Address4 = "",
                Town = "Prescot",
                County = "Merseyside",
                Postcode = "L35 2XW",
                Country = "United Kingdom",
                Telephone = "0844 371 1111",
                Internet = "www.glendimplexboilers.com"
            });
            // Code 20 has the same Address3, Town, County, Postcode and Telephone as codes 31 and
            // 207, and the same Address3, Town and Postcode as codes 206 and 215. A search on
            // postcode or telephone therefore returns up to five manufacturers, so neither field
            // can identify a single row.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 20,
                Manufacturer = "Hepworth Heating",
                Address1 = "",
                Address2 = "",
                Address3 = "Nottingham Road",
                Address4 = "",
                Town = "Belper",
                County = "Derbyshire",
                Postcode = "DE56 1JT",
                Country = "United Kingdom",
                Telephone = "01773 824141",
                Internet = ""
            });
            // Code 21 keeps its only address line in Address2 and leaves County empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 21,
                Manufacturer = "IMI Waterheating",
                Address1 = "",
                Address2 = "PO Box 1",
                Address3 = "Bridge Street",
                Address4 = "",
                Town = "Stalybridge",
                County = "",
                Postcode = "SK15 1PQ",
                Country = "United Kingdom",
                Telephone = "0161 338 3353",
                Internet = ""
            });
            // Code 22 repeats Address1, Address3, Town and Postcode from code 8. It leaves County
            // empty where code 8 has one, so grouping by County splits two rows that share a
            // postcode.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 22,
                Manufacturer = "Keston Boilers",
                Address1 = "PO Box 103",
                Address2 = "",
                Address3 = "National Avenue",
                Address4 = "",
                Town = "Kingston Upon Hull",
                County = "",
                Postcode = "HU5 4JN",
                Country = "United Kingdom",
                Telephone = "01482 443005",
                Internet = "www.keston.co.uk"
            });
            // Code 23 uses only Address1 among the address lines, followed by Town, County and
            // Postcode.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 23,
                Manufacturer = "Malvern Boilers",
                Address1 = "Spring Lane North",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "Malvern",
                County = "Worcestershire",
                Postcode = "WR14 1BW",
                Country = "United Kingdom",
                Telephone = "01684 893777",
                Internet = "www.malvernboilers.co.uk"
            });
            // Code 24 shares Address1, Address2, Town, Postcode and Telephone with code 227. Code
            // 227 keeps the third line in Address4 rather than Address3, so a field-by-field
            // comparison calls the two rows different even though the same lines are present. Code
            // 237 has Address1 to Address3, Town and Postcode equal to this row.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 24,
                Manufacturer = "MHS Boilers",
                Address1 = "3 Juniper West",
                Address2 = "Fenton Way",
                Address3 = "Southfields Business Park",
                Address4 = "",
                Town = "Basildon",
                County = "Essex",
                Postcode = "SS15 6SJ",
                Country = "United Kingdom",
                Telephone = "01268 546700",
                Internet = "www.mhsboilers.com"
            });
            // Code 25 fills Address1 to Address3 and leaves County, Address4 and Internet empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 25,
                Manufacturer = "Potterton Myson",
                Address1 = "Registered Office",
                Address2 = "Portobello Works",
                Address3 = "Emscote Road",
                Address4 = "",
                Town = "Warwick",
                County = "",
                Postcode = "CV34 5QU",
                Country = "United Kingdom",
                Telephone = "01926 493420",
                Internet = ""
            });
            // Code 26 and code 270 are equal in every address field, Telephone and Internet; only
            // ManufacturerCode and Manufacturer differ. Deduplicating on contact details alone
            // would merge them.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 26,
                Manufacturer = "Ravenheat Manufacturing",
                Address1 = "",
                Address2 = "",
                Address3 = "Chartists Way",
                Address4 = "Morley",
                Town = "Leeds",
                County = "",
                Postcode = "LS27 9ET",
                Country = "United Kingdom",
                Telephone = "0113 252 7007",
                Internet = "www.ravenheat.co.uk"
            });
            // Code 27 puts its lines in Address3 and Address4 and leaves Address1, Address2 and
            // Internet empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 27,
                Manufacturer = "Robinson Willey",
                Address1 = "",
                Address2 = "",
                Address3 = "Mill Lane",
                Address4 = "Old Swan",
                Town = "Liverpool",
                County = "Merseyside",
                Postcode = "L13 4AJ",
                Country = "United Kingdom",
                Telephone = "0151 228 9111",
                Internet = ""
            });
            // No row uses code 28. Code 29 and code 91 hold the same building and street, Town,
            // Postcode and Telephone, but code 91 starts them one field earlier, in Address1 and
            // Address2 instead of Address2 and Address3. Matching rows by field position does not
            // pair them.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 29,
                Manufacturer = "Servotomic",
                Address1 = "",
                Address2 = "Stuart House",
                Address3 = "Coronation Road",
                Address4 = "",
                Town = "High Wycombe",
                County = "",
                Postcode = "HP12 3TA",
                Country = "United Kingdom",
                Telephone = "01494 474474",
                Internet = ""
            });
            // Code 30 fills Address1, Address3 and Address4 with Address2 empty, so its blank line
            // sits between filled ones.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 30,
                Manufacturer = "Sime Heating Products (UK)",
                Address1 = "Jubillee Works",
                Address2 = "",
                Address3 = "Middlecroft Road",
                Address4 = "Staveley",
                Town = "Chesterfield",
                County = "Derbyshire",
                Postcode = "S43 3XN",
                Country = "United Kingdom",
                Telephone = "01246 471 950",
                Internet = ""
            });
            // Code 31 repeats the Address3, Town, County, Postcode and Telephone of code 20, and
            // adds an Address1 line and an Internet value that code 20 lacks.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 31,
                Manufacturer = "Vaillant",
                Address1 = "Vaillant Brand Marketing",
                Address2 = "",
                Address3 = "Nottingham Road",
                Address4 = "",
                Town = "Belper",
                County = "Derbyshire",
                Postcode = "DE56 1JT",
                Country = "United Kingdom",
                Telephone = "01773 824141",
                Internet = "www.vaillant.co.uk"
            });
            // Code 32 keeps its text in Address3 and Address4 and leaves Internet empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 32,
                Manufacturer = "Valor",
                Address1 = "",
                Address2 = "",
                Address3 = "Wood Lane",
                Address4 = "Erdington",
                Town = "Birmingham",
                County = "West Midlands",
                Postcode = "B24 9QP",
                Country = "United Kingdom",
                Telephone = "0121 373 8111",
                Internet = ""
            });
            // Code 33 writes its Telephone with a leading + and country code, unlike the national
            // form most United Kingdom rows use. A plain text match on Telephone would miss the
            // same number written the other way.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 33,
                Manufacturer = "Viessmann",
                Address1 = "",
                Address2 = "",
                Address3 = "Hortonwood 30",
                Address4 = "",
                Town = "Telford",
                County = "Shropshire",
                Postcode = "TF1 7YP",
                Country = "United Kingdom",
                Telephone = "+44 1952 675000",
                Internet = "www.viessmann.co.uk"
            });
            // Code 34 writes its Telephone as an unbroken run of digits, where most rows put
            // spaces between digit groups. This is another reason Telephone has to be normalised
            // before it is compared or searched.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 34,
                Manufacturer = "WarmWorld (UK)",
                Address1 = "1 Hanham Business Park",
                Address2 = "",
                Address3 = "Memorial Road",
                Address4 = "Hanham",
                Town = "Bristol",
                County = "Avon",
                Postcode = "BS15 3JE",
                Country = "United Kingdom",
                Telephone = "01179498800",
                Internet = "www.warmworld.co.uk"
            });
            // Code 35 fills Address3 and Address4 and every contact field, with Address1 and
            // Address2 empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 35,
                Manufacturer = "Bosch Thermotechnology",
                Address1 = "",
                Address2 = "",
                Address3 = "Cotswold Way",
                Address4 = "Warndon",
                Town = "Worcester",
                County = "Worcestershire",
                Postcode = "WR4 9SW",
                Country = "United Kingdom",
                Telephone = "01905 754624",
                Internet = "www.worcester-bosch.co.uk"
            });
            // Code 36 is the first row with an empty Postcode. Several later rows also leave it
            // empty. Under SQLite's default binary collation empty text sorts before any non-empty
            // value, so an ordering by Postcode lists these rows first.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 36,
                Manufacturer = "Yorkpark",
                Address1 = "",
                Address2 = "16 St Georges Industrial Estate",
                Address3 = "White Lion Road",
                Address4 = "",
                Town = "Amersham",
                County = "Bucks",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "01494 764031",
                Internet = ""
            });
            // Code 37 leaves County, Postcode and Internet empty and keeps its text in Address3
            // and Address4.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 37,
                Manufacturer = "Afos",
                Address1 = "",
                Address2 = "",
                Address3 = "Manor Estate",
                Address4 = "Anlaby",
                Town = "Hull",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "01482 352152",
                Internet = ""
            });
            // Code 38 is the first row with an empty Telephone, and its Postcode and Internet are
            // empty too. Apart from Manufacturer, only Address3, Town, County and Country hold
            // text.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 38,
                Manufacturer = "Aladdin Industries",
                Address1 = "",
                Address2 = "",
                Address3 = "Western Avenue",
                Address4 = "",
                Town = "Greenford",
                County = "Middlesex",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            // Code 39 fills Address1 to Address3 and every contact field. Code 98 has the same
            // Town, County and Postcode, and holds one of this row's address lines in Address3
            // rather than Address2.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 39,
                Manufacturer = "Aquaflame",
                Address1 = "Unit 32",
                Address2 = "Haverscroft Industrial Estate",
                Address3 = "New Road",
                Address4 = "",
                Town = "Attleborough",
                County = "Norfolk",
                Postcode = "NR17 1YE",
                Country = "United Kingdom",
                Telephone = "01953 454896",
                Internet = "www.aquaflame.co.uk"
            });
            // Code 40 leaves Town empty while County and Address4 are set, so the place name is
            // only in Address4. Any display that leads with Town must cope with empty text there.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 40,
                Manufacturer = "Benson Environmental",
                Address1 = "",
                Address2 = "",
                Address3 = "Ludlow Road",
                Address4 = "Knighton",
                Town = "",
                County = "Powys",
                Postcode = "LD7 1LP",
                Country = "United Kingdom",
                Telephone = "01547 528534",
                Internet = ""
            });
            // Code 41 fills Address1 and Address2 and leaves Address3 and Address4 empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 41,
                Manufacturer = "Boulter Buderus",
                Address1 = "Magnet House",
                Address2 = "30 White House Road",
                Address3 = "",
                Address4 = "",
                Town = "Ipswich",
                County = "Suffolk",
                Postcode = "IP1 5JA",
                Country = "United Kingdom",
                Telephone = "01473 241555",
                Internet = "www.boulter-buderus.co.uk"
            });
            // Code 42 has a single address line in Address2 and leaves Internet empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 42,
                Manufacturer = "Calfire Boilers (Europe)",
                Address1 = "",
                Address2 = "Gledrid Industrial Park",
                Address3 = "",
                Address4 = "",
                Town = "Chirk",
                County = "Clwyd",
                Postcode = "LL14 5DG",
                Country = "United Kingdom",
                Telephone = "01691 774848",
                Internet = ""
            });
            // Code 43 is the last row before another gap; codes 44 and 45 are never used.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 43,
                Manufacturer = "Castlereagh Boiler Services",
                Address1 = "",
                Address2 = "",
                Address3 = "30 Lisnabraaney Road",
                Address4 = "Castlereagh",
                Town = "Belfast",
                County = "",
                Postcode = "BT6 9FD",
                Country = "United Kingdom",
                Telephone = "01232 703 600",
                Internet = ""
            });
            // Code 46 follows 43. It leaves Postcode, Telephone and Internet all empty, so only
            // Address3, Town, County and Country describe it.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 46,
                Manufacturer = "Delheat",
                Address1 = "",
                Address2 = "",
                Address3 = "91 Spinney Hill",
                Address4 = "",
                Town = "Addlestone",
                County = "Surrey",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            // Code 47 is the first row whose Country is not United Kingdom, and its Postcode is
            // empty. The Telephone wraps its country prefix in square brackets. The Internet value
            // holds two host names separated by " / ", so it cannot be opened as a single web
            // address without splitting on that separator.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 47,
                Manufacturer = "Firebird Heating Solutions",
                Address1 = "Udaras Industrial Estate",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "Ballymakeera",
                County = "Co. Cork",
                Postcode = "",
                Country = "Ireland",
                Telephone = "[00 353] 026-45253",
                Internet = "www.firebirduk.co.uk / www.firebird.ie"
            });
            // Code 48 puts its lines in Address3 and Address4, with Address1 and Address2 empty,
            // and sets every contact field.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 48,
                Manufacturer = "Grant Engineering (UK)",
                Address1 = "",
                Address2 = "",
                Address3 = "Hopton House",
                Address4 = "Hopton Industrial Estate",
                Town = "Devizes",
                County = "Wiltshire",
                Postcode = "SN10 2EU",
                Country = "United Kingdom",
                Telephone = "01380 736920",
                Internet = "www.grantuk.com"
            });
            // Code 49 leaves County, Telephone and Internet empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 49,
                Manufacturer = "Harford-Unical",
                Address1 = "",
                Address2 = "",
                Address3 = "Montgomery Street",
                Address4 = "Sparkbrook",
                Town = "Birmingham",
                County = "",
                Postcode = "B11 1EA",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            // Code 50 has the same Telephone as code 259 further down, so Telephone, like
            // Postcode, can be shared by several rows.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 50,
                Manufacturer = "Heating World Group",
                Address1 = "",
                Address2 = "Excelsior Works",
                Address3 = "Eyre Street",
                Address4 = "",
                Town = "Birmingham",
                County = "West Midlands",
                Postcode = "B18 7AD",
                Country = "United Kingdom",
                Telephone = "0121 454 2244",
                Internet = "www.heatingworld.com"
            });
            // Code 51 fills Address1, Address2 and Address4 with Address3 empty, another case of a
            // blank line between filled ones.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 51,
                Manufacturer = "GAH Heating Products",
                Address1 = "Building 846",
                Address2 = "Bentwaters Parks",
                Address3 = "",
                Address4 = "Rendlesham",
                Town = "Woodbridge",
                County = "Suffolk",
                Postcode = "IP12 2TW",
                Country = "United Kingdom",
                Telephone = "01394 421160",
                Internet = "www.gah.co.uk"
            });
            // Code 52 holds text only in Address3, Town and Country besides its name. Postcode,
            // County, Telephone and Internet are empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 52,
                Manufacturer = "Henry Wilson",
                Address1 = "",
                Address2 = "",
                Address3 = "Kirkby",
                Address4 = "",
                Town = "Liverpool",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            // No row uses code 53. Code 54 has all four address lines empty and only Town and
            // Country set, with a Country outside the United Kingdom.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 54,
                Manufacturer = "Intertherm Inc",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "St Louis",
                County = "",
                Postcode = "",
                Country = "USA",
                Telephone = "",
                Internet = ""
            });
            // Code 55 follows the same sparse pattern as code 52: Address3, Town and Country only.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 55,
                Manufacturer = "MacFarlane Bros (Heat)",
                Address1 = "",
                Address2 = "",
                Address3 = "Rutherglen",
                Address4 = "",
                Town = "Glasgow",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            // Code 56 fills Address1 and Address3 and every contact field.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 56,
                Manufacturer = "Mistral Boilers",
                Address1 = "Unit C3",
                Address2 = "",
                Address3 = "Halesfield 23",
                Address4 = "",
                Town = "Telford",
                County = "Shropshire",
                Postcode = "TF7 4NY",
                Country = "United Kingdom",
                Telephone = "01952 270082",
                Internet = "www.mistralboilers.com"
            });
            // Code 57 uses Address3 and Address4 and is the last row before codes 58 and 59, which
            // are unused.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 57,
                Manufacturer = "Oerlikon Welding (Unidare)",
                Address1 = "",
                Address2 = "",
                Address3 = "Peakdale Road",
                Address4 = "Brookfield Ind. Trading Estate",
                Town = "Glossup",
                County = "Derby",
                Postcode = "SK13 9XG",
                Country = "United Kingdom",
                Telephone = "020 8573 8371",
                Internet = ""
            });
            // Code 60 follows 57 and leaves Postcode, Telephone and Internet empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 60,
                Manufacturer = "Stewart Automatic Boilers",
                Address1 = "",
                Address2 = "Brookway",
                Address3 = "Kingston Road",
                Address4 = "",
                Town = "Leatherhead",
                County = "Surrey",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            // Code 61 likewise has no Postcode, Telephone or Internet, with one address line in
            // Address3.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 61,
                Manufacturer = "Supermatic International",
                Address1 = "",
                Address2 = "",
                Address3 = "Hampden Park",
                Address4 = "",
                Town = "Eastbourne",
                County = "Sussex",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            // Code 62 fills Address1, Address3 and Address4 with Address2 empty, and sets every
            // contact field.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 62,
                Manufacturer = "TR Engineering",
                Address1 = "Unit 7",
                Address2 = "",
                Address3 = "Newton Chambers Way",
                Address4 = "Chapeltown",
                Town = "Sheffield",
                County = "South Yorkshire",
                Postcode = "S35 2PH",
                Country = "United Kingdom",
                Telephone = "0114 257 2300",
                Internet = "www.trianco.co.uk"
            });
            // Code 63 is the last United Kingdom row before the next non-United Kingdom one. Its
            // Internet value ends with a trailing slash, which other rows do not have.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 63,
                Manufacturer = "Warmflow Engineering",
                Address1 = "Lissue Industrial Estate",
                Address2 = "",
                Address3 = "Moira Road",
                Address4 = "",
                Town = "Lisburn",
                County = "Antrim",
                Postcode = "BT28 2RF",
                Country = "United Kingdom",
                Telephone = "028 9262 1515",
                Internet = "www.warmflow.co.uk/"
            });
            // Code 64 has Country Ireland, no Postcode, and a Telephone in the + international
            // form.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 64,
                Manufacturer = "Waterford Stanley",
                Address1 = "Unit 401 - 403",
                Address2 = "Waterford Industrial Estate",
                Address3 = "",
                Address4 = "",
                Town = "Waterford",
                County = "",
                Postcode = "",
                Country = "Ireland",
                Telephone = "+353 51 350006",
                Internet = "www.waterfordstanley.com"
            });
            // Code 66 follows 64, and no row uses 65. It fills Address1 and Address4 with both
            // middle lines empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 66,
                Manufacturer = "Aga",
                Address1 = "Station Road",
                Address2 = "",
                Address3 = "",
                Address4 = "Ketley",
                Town = "Telford",
                County = "Shropshire",
                Postcode = "TF1 5AQ",
                Country = "United Kingdom",
                Telephone = "01952 642000",
                Internet = "www.aga-web.co.uk"
            });
            // Code 67 has a Swedish address: its Postcode is digits with a space and its Telephone
            // uses a 00 prefix. United Kingdom postcode rules do not apply to this column.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 67,
                Manufacturer = "Alde International AB",
                Address1 = "",
                Address2 = "",
                Address3 = "Wrangells Alle",
                Address4 = "Farlow",
                Town = "Kriistiawstad",
                County = "",
                Postcode = "291 11",
                Country = "Sweden",
                Telephone = "00 46 44 712 77",
                Internet = ""
            });
            // Code 68 is the first of fifteen rows (68, 70, 71, 73, 75, 76, 78, 82, 83, 85, 86,
            // 89, 92, 93 and 94) that set only ManufacturerCode, Manufacturer and Country. Every
            // address and contact field in them is empty text, so any screen listing manufacturers
            // must handle a row with nothing to show but the name.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 68,
                Manufacturer = "Andrews",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            // No row uses code 69. Code 70 is another row with only name and Country.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 70,
                Manufacturer = "Gemini",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            // Code 71 is a name-and-Country-only row. Code 212 later carries a full address under
            // a different code.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 71,
                Manufacturer = "Geminox",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            // Code 72 fills Address1 and Address2 and every contact field.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 72,
                Manufacturer = "Gledhill Water Storage",
                Address1 = "Sycamore Estate",
                Address2 = "Squires Gate",
                Address3 = "",
                Address4 = "",
                Town = "Blackpool",
                County = "Lancashire",
                Postcode = "FY4 3RL",
                Country = "United Kingdom",
                Telephone = "01253 474444",
                Internet = "www.gledhill.net"
            });
            // Code 73 is a name-and-Country-only row, inserted like every other row.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 73,
                Manufacturer = "Glotec",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            // No row uses code 74. Codes 75 and 76 are both name-and-Country-only rows.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 75,
                Manufacturer = "Harcal-Unical",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 76,
                Manufacturer = "Hartlonex",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            // Code 77 uses all four address lines, Address1 to Address4, and leaves only County
            // empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 77,
                Manufacturer = "ICI Caldaie",
                Address1 = "Unit 6",
                Address2 = "West Link Business Park",
                Address3 = "Guide Street",
                Address4 = "Salford",
                Town = "Manchester",
                County = "",
                Postcode = "M50 EW",
                Country = "United Kingdon",
                Telephone = "0161 743 9595",
                Internet = "www.icicaldaie.com"
            });
            // Code 78 is a name-and-Country-only row and the last row before code 79, which is
            // unused.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 78,
                Manufacturer = "Livinluxury",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            // Code 80 follows 78. It fills Address1 and Address3 and every contact field.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 80,
                Manufacturer = "Ariston Thermo UK",
                Address1 = "Ariston Building",
                Address2 = "",
                Address3 = "Hillbottom Road",
                Address4 = "",
                Town = "High Wycombe",
                County = "Buckinghamshire",
                Postcode = "HP12 4HJ",
                Country = "United Kingdom",
                Telephone = "0333 2406666",
                Internet = "www.ariston.co.uk"
            });
            // No row uses code 81. Codes 82 and 83 are name-and-Country-only rows.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 82,
                Manufacturer = "Newflame",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 83,
                Manufacturer = "Oceanspa",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            // No row uses code 84. Codes 85 and 86 are name-and-Country-only rows.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 85,
                Manufacturer = "Powermatic",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 86,
                Manufacturer = "Pyrocraft",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            // No row uses code 87. Code 88 has an Italian address with a numeric Postcode and a +
            // Telephone, and it uses Address3 for the street and Address4 for the locality.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 88,
                Manufacturer = "Radiant Bruciatori SpA",
                Address1 = "",
                Address2 = "",
                Address3 = "V. Pantanelli 164-166",
                Address4 = "Montelabbate",
                Town = "Pesaro",
                County = "",
                Postcode = "61025",
                Country = "Italy",
                Telephone = "+39 0721 90791",
                Internet = "www.radiant.it"
            });
            // Code 89 is a name-and-Country-only row; code 90 after it is unused.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 89,
                Manufacturer = "Radiation",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            // Code 91 holds the same building, street, Town, Postcode and Telephone as code 29,
            // shifted one address field earlier, and adds a third line in Address3.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 91,
                Manufacturer = "Servowarm",
                Address1 = "Stuart House",
                Address2 = "Coronation Road",
                Address3 = "Cressex Business Park",
                Address4 = "",
                Town = "High Wycombe",
                County = "Bucks",
                Postcode = "HP12 3TA",
                Country = "United Kingdom",
                Telephone = "01494 474474",
                Internet = ""
            });
            // Codes 92, 93 and 94 are the last three name-and-Country-only rows. Codes 95 and 96
            // after them are unused.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 92,
                Manufacturer = "Sinclair",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 93,
                Manufacturer = "Smith & Wellstood",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 94,
                Manufacturer = "Thermomatic",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            // Code 97 follows 94. It fills Address1, Address3 and Address4 with Address2 empty,
            // and sets every contact field.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 97,
                Manufacturer = "Ferroli",
                Address1 = "Branston Industrial Estate",
                Address2 = "",
                Address3 = "Lichfield Road",
                Address4 = "Branston",
                Town = "Button-upon-Trent",
                County = "Staffordshire",
                Postcode = "DE14 3HD",
                Country = "United Kingdon",
                Telephone = "0843 479 0009",
                Internet = "www.ferroli.co.uk"
            });
            // Code 98 has the same Town, County and Postcode as code 39. It keeps the estate line
            // in Address3 where code 39 uses Address2, so the two rows do not line up field by
            // field.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 98,
                Manufacturer = "HRM Boilers",
                Address1 = "Unit 2",
                Address2 = "",
                Address3 = "Haverscroft Industrial Estate",
                Address4 = "",
                Town = "Attleborough",
                County = "Norfolk",
                Postcode = "NR17 1YE",
                Country = "United Kingdom",
                Telephone = "01953 455400",
                Internet = "www.hrmboilers.co.uk"
            });
            // Code 99 is the last code below 100. The next row jumps to 139.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 99,
                Manufacturer = "Range Powermax",
                Address1 = "",
                Address2 = "",
                Address3 = "James Nicolson Link",
                Address4 = "Clifton Common",
                Town = "York",
                County = "",
                Postcode = "YO30 4WG",
                Country = "United Kingdom",
                Telephone = "01904 464300",
                Internet = ""
            });
            // Codes 100 to 138, thirty-nine values, are never used, so the codes are far from
            // dense. An array indexed directly by code would need 301 slots to hold these 170
            // rows, which is why lookups go through ManufacturerCode rather than position.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 139,
                Manufacturer = "Crosslee",
                Address1 = "",
                Address2 = "",
                Address3 = "Hipperholme",
                Address4 = "",
                Town = "Halifax",
                County = "West Yorkshire",
                Postcode = "HX3 8DE",
                Country = "United Kingdom",
                Telephone = "01422 203555",
                Internet = ""
            });
            // Code 140 has one address line in Address3 and leaves Internet empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 140,
                Manufacturer = "Taylor & Portway",
                Address1 = "",
                Address2 = "",
                Address3 = "52 Broton Drive Trading Estate",
                Address4 = "",
                Town = "Halstead",
                County = "Essex",
                Postcode = "CO9 1HB",
                Country = "United Kingdom",
                Telephone = "01787 472551",
                Internet = ""
            });
            // Code 141 is the last row before the second large gap; codes 142 to 203 are unused.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 141,
                Manufacturer = "Atmos Heating Systems",
                Address1 = "",
                Address2 = "",
                Address3 = "West March",
                Address4 = "",
                Town = "Daventry",
                County = "Northants",
                Postcode = "NN11 4SA",
                Country = "United Kingdom",
                Telephone = "01327 871990",
                Internet = "www.atmos.uk.com"
            });
            // Code 204 resumes after sixty-two unused codes. Its only address line is Address4,
            // with Address1 to Address3 empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 204,
                Manufacturer = "Archie Kidd (Thermal)",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "Poulshot",
                Town = "Devizes",
                County = "Wiltshire",
                Postcode = "SN10 1RT",
                Country = "United Kingdom",
                Telephone = "01380 828123",
                Internet = ""
            });
            // Code 205 fills Address1 and Address2 and leaves Address3, Address4 and Internet
            // empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 205,
                Manufacturer = "Quantum Heating",
                Address1 = "Whitewalls Industrial Estate",
                Address2 = "Helm Way",
                Address3 = "",
                Address4 = "",
                Town = "Nelson",
                County = "Lancashire",
                Postcode = "BB9 8SY",
                Country = "United Kingdom",
                Telephone = "01282 606889",
                Internet = ""
            });
            // Code 206 is on the same Address3, Town, County and Postcode as codes 20, 31 and 207
            // but has its own Telephone. Its Internet is empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 206,
                Manufacturer = "Saunier Duval",
                Address1 = "",
                Address2 = "",
                Address3 = "Nottingham Road",
                Address4 = "",
                Town = "Belper",
                County = "Derbyshire",
                Postcode = "DE56 1JT",
                Country = "United Kingdom",
                Telephone = "0870 6064351",
                Internet = ""
            });
            // Code 207 matches code 20 in Address3, Town, County, Postcode and Telephone, and adds
            // its own Internet value.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 207,
                Manufacturer = "Glow-worm",
                Address1 = "",
                Address2 = "",
                Address3 = "Nottingham Road",
                Address4 = "",
                Town = "Belper",
                County = "Derbyshire",
                Postcode = "DE56 1JT",
                Country = "United Kingdom",
                Telephone = "01773 824141",
                Internet = "www.glow-worm.co.uk"
            });
            // Code 208 puts its lines in Address3 and Address4 and leaves County empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 208,
                Manufacturer = "Biasi (UK)",
                Address1 = "",
                Address2 = "",
                Address3 = "Commercial Road",
                Address4 = "Leamore Enterprise Park",
                Town = "Walsall",
                County = "",
                Postcode = "WS2 7NQ",
                Country = "United Kingdom",
                Telephone = "01922 714600",
                Internet = "www.biasi.co.uk"
            });
            // Code 209 shares Address2, Postcode and Telephone with code 14. The two rows are not
            // linked, so changing one does not change the other.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 209,
                Manufacturer = "SolarCombi",
                Address1 = "Unit 11e",
                Address2 = "Carcroft Enterprise Park",
                Address3 = "",
                Address4 = "Carcroft",
                Town = "Doncaster",
                County = "South Yorkshire",
                Postcode = "DN6 8DD",
                Country = "United Kingdom",
                Telephone = "01302 722266",
                Internet = ""
            });
            // Code 210 holds two units joined by & in Address1, so one address field can describe
            // more than one premises.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 210,
                Manufacturer = "BH Associates",
                Address1 = "Unit 3a & 3b Gilray Road",
                Address2 = "",
                Address3 = "Vinces Road Industrial Estate",
                Address4 = "",
                Town = "Diss",
                County = "Norfolk",
                Postcode = "IP22 3EU",
                Country = "United Kingdom",
                Telephone = "01379 640406",
                Internet = "www.merlinboilers.co.uk"
            });
            // No row uses code 211. Code 212 has the same Town, County and Postcode as code 297.
            // Code 297 holds the building name one field earlier and spaces the same telephone
            // digits differently, so a text comparison on Telephone treats them as different.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 212,
                Manufacturer = "Geminox UK",
                Address1 = "Unit B",
                Address2 = "Blenheim House",
                Address3 = "1 Blenheim Road",
                Address4 = "",
                Town = "Epsom",
                County = "Surrey",
                Postcode = "KT19 9AP",
                Country = "United Kingdom",
                Telephone = "01372 722 277",
                Internet = "www.geminox-uk.com"
            });
            // Code 213 has an Italian address with the street in Address1, the locality in
            // Address4 and a numeric Postcode. County is empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 213,
                Manufacturer = "Fonderie Sime",
                Address1 = "Via Garbo 27",
                Address2 = "",
                Address3 = "",
                Address4 = "Legnago",
                Town = "Verona",
                County = "",
                Postcode = "37045",
                Country = "Italy",
                Telephone = "+39 0442 631111",
                Internet = "www.sime.it"
            });
            // Code 214 follows the same Italian layout: street in Address1, locality in Address4,
            // numeric Postcode and a 0039 Telephone prefix.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 214,
                Manufacturer = "Lamborghini Calor SpA",
                Address1 = "Via Statale 342",
                Address2 = "",
                Address3 = "",
                Address4 = "Dosso di S.Agostino",
                Town = "Ferrara",
                County = "",
                Postcode = "44040",
                Country = "Italy",
                Telephone = "0039 0532 359811",
                Internet = "www.lamborghinicalor.it"
            });
            // Code 215 shares Address3, Town and Postcode with codes 20, 31, 206 and 207 but
            // leaves County empty where they set one. Grouping by County therefore separates it
            // from rows on the same postcode.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 215,
                Manufacturer = "DD Heating",
                Address1 = "Vaillant Group",
                Address2 = "",
                Address3 = "Nottingham Road",
                Address4 = "",
                Town = "Belper",
                County = "",
                Postcode = "DE56 1JT",
                Country = "United Kingdom",
                Telephone = "01773 596 099",
                Internet = "www.heatline.co.uk"
            });
            // Code 216 is the last row before code 217, which is unused. It follows the Italian
            // street-then-locality layout.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 216,
                Manufacturer = "NST",
                Address1 = "Via Internati 30",
                Address2 = "",
                Address3 = "",
                Address4 = "Silea",
                Town = "Treviso",
                County = "",
                Postcode = "31057",
                Country = "Italy",
                Telephone = "0039 0422363208",
                Internet = "www.nstgroup.it"
            });
            // Code 218 fills Address1 and Address3 with Address2 empty between them.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 218,
                Manufacturer = "Turkington Engineering",
                Address1 = "14 Tullylagan Road",
                Address2 = "",
                Address3 = "Sandholes",
                Address4 = "",
                Town = "Cookstown",
                County = "Co. Tyrone",
                Postcode = "BT80 9AZ",
                Country = "United Kingdom",
                Telephone = "028 8676 3372",
                Internet = ""
            });
            // Code 219 holds a non-ASCII character in Address3 and has an empty Telephone. The
            // strings are stored as Unicode text, so that character is kept as written.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 219,
                Manufacturer = "Fagor Electrodomesticos S. Coop",
                Address1 = "",
                Address2 = "",
                Address3 = "Bº San Andres 18",
                Address4 = "",
                Town = "Mondragon",
                County = "Guipuzcoa",
                Postcode = "20500",
                Country = "Spain",
                Telephone = "",
                Internet = "www.fagor.com"
            });
            // Code 220 has only a box number in Address1, with the other address lines and
            // Internet empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 220,
                Manufacturer = "Fer Industrie",
                Address1 = "PO Box 3774",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "Sutton Coldfield",
                County = "West Midlands",
                Postcode = "B76 8DH",
                Country = "United Kingdom",
                Telephone = "08707 282885",
                Internet = ""
            });
            // Code 221 is the last row before code 222, which is unused.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 221,
                Manufacturer = "Sile SpA",
                Address1 = "Via Principale 41",
                Address2 = "",
                Address3 = "",
                Address4 = "Casier",
                Town = "Treviso",
                County = "",
                Postcode = "31030",
                Country = "Italy",
                Telephone = "0039 0422 670070",
                Internet = "www.sile.it"
            });
            // Code 223 fills Address1 and Address4 with both middle lines empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 223,
                Manufacturer = "Dobies Heat Centres",
                Address1 = "35 Drumshoreland Road",
                Address2 = "",
                Address3 = "",
                Address4 = "Pumpherston",
                Town = "Livingston",
                County = "West Lothian",
                Postcode = "EH53 OLF",
                Country = "United Kingdom",
                Telephone = "01506 430094",
                Internet = "www.dobiesheatcentres.co.uk"
            });
            // Code 224 writes its Telephone with a hyphen between the groups, another of the many
            // formats in that column.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 224,
                Manufacturer = "A J Wells and Sons",
                Address1 = "Bishops Way",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "Newport",
                County = "Isle of Wight",
                Postcode = "PO30 5WS",
                Country = "United Kingdom",
                Telephone = "01983-537770",
                Internet = "www.charnwood.com"
            });
            // No row uses code 225. Code 226 fills Address1 to Address3 and writes its Telephone
            // in two-digit groups.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 226,
                Manufacturer = "Mikrofill Systems",
                Address1 = "Unit 6",
                Address2 = "West Court",
                Address3 = "Buntsford Business Park",
                Address4 = "",
                Town = "Bromsgrove",
                County = "Worcestershire",
                Postcode = "B60 3DX",
                Country = "United Kingdom",
                Telephone = "08452 60 60 20",
                Internet = "www.ethosboilers.com"
            });
            // Code 227 carries Address1, Address2, Town, Postcode and Telephone equal to code 24,
            // but puts the business park line in Address4 instead of Address3.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 227,
                Manufacturer = "ATAG Heating UK",
                Address1 = "3 Juniper West",
                Address2 = "Fenton Way",
                Address3 = "",
                Address4 = "Southfields Business Park",
                Town = "Basildon",
                County = "Esssex",
                Postcode = "SS15 6SJ",
                Country = "United Kingdom",
                Telephone = "01268 546700",
                Internet = "www.atagcommercial.co.uk"
            });
            // Code 228 fills Address1 and Address3 and every contact field.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 228,
                Manufacturer = "Strebel",
                Address1 = "1F Albany Park Industrial Estate",
                Address2 = "",
                Address3 = "Frimley Road",
                Address4 = "",
                Town = "Camberley",
                County = "Surrey",
                Postcode = "GU16 7PB",
                Country = "United Kingdom",
                Telephone = "01276 685422",
                Internet = "www.strebel.co.uk"
            });
            // Code 229 uses Address3 and Address4, with Address1 and Address2 empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 229,
                Manufacturer = "Harworth Heating",
                Address1 = "",
                Address2 = "",
                Address3 = "Blyth Road",
                Address4 = "Harworth",
                Town = "Doncaster",
                County = "North Notts",
                Postcode = "DN11 8NE",
                Country = "United Kingdom",
                Telephone = "01302 742520",
                Internet = "www.oilstoves.co.uk"
            });
            // Code 230 fills Address1 and Address3 and sets every contact field.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 230,
                Manufacturer = "Beeston Heating",
                Address1 = "Derwentside Industrial Park",
                Address2 = "",
                Address3 = "Derby Road",
                Address4 = "",
                Town = "Belper",
                County = "Derbyshire",
                Postcode = "DE56 1UX",
                Country = "United Kingdom",
                Telephone = "01773 828383",
                Internet = "www.beeston-heating.co.uk"
            });
            // Code 231 is the last row before codes 232 and 233, which are unused. It has the
            // Italian layout with Address3 and Address4 filled.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 231,
                Manufacturer = "Fontecal",
                Address1 = "",
                Address2 = "",
                Address3 = "Via Nazionale No 56/A",
                Address4 = "Villanova di Cepagatti",
                Town = "Pescara",
                County = "",
                Postcode = "65010",
                Country = "Italy",
                Telephone = "0039 085 97714",
                Internet = "www.fontecal.it"
            });
            // Code 234 follows 231. Its Telephone is an unbroken digit string with a 0039 prefix.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 234,
                Manufacturer = "Hermann s.r.l",
                Address1 = "Via Salvo D''Acquisto",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "Pontenure",
                County = "",
                Postcode = "29010",
                Country = "Italy",
                Telephone = "0039052351034",
                Internet = "www.herman.it"
            });
            // Code 235 has a Postcode with a letter prefix before the digits, so Postcode values
            // do not share one pattern even among rows from the same Country.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 235,
                Manufacturer = "IRSAP",
                Address1 = "Via Nazionale Adriatica 15/F",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "ARQUA'' POLESINE",
                County = "Rovigo",
                Postcode = "I 45031",
                Country = "Italy",
                Telephone = "+39 0425 466 611",
                Internet = "www.irsap.com"
            });
            // Code 236 uses only Address1 among the address lines and sets every contact field.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 236,
                Manufacturer = "Stokvis Energy Systems",
                Address1 = "96R Walton Road",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "East Molesey",
                County = "Surrey",
                Postcode = "KT8 0DL",
                Country = "United Kingdom",
                Telephone = "08707 707747",
                Internet = "www.stokvisboilers.com"
            });
            // Code 237 matches code 24 in Address1 to Address3, Town and Postcode. It leaves
            // County empty and writes its Telephone in the + form with a bracketed zero.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 237,
                Manufacturer = "ELCO Klockner Heiztechnik",
                Address1 = "3 Juniper West",
                Address2 = "Fenton Way",
                Address3 = "Southfields Business Park",
                Address4 = "",
                Town = "Basildon",
                County = "",
                Postcode = "SS15 6SJ",
                Country = "United Kingdom",
                Telephone = "+44 (0)1268 546700",
                Internet = "elco-kloeckner.de"
            });
            // Code 238 matches code 5 in Address1, Address3, Town and Postcode but leaves County
            // empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 238,
                Manufacturer = "Potterton Commercial",
                Address1 = "Brooks House",
                Address2 = "",
                Address3 = "Coventry Road",
                Address4 = "",
                Town = "Warwick",
                County = "",
                Postcode = "CV34 4LL",
                Country = "United Kingdom",
                Telephone = "08706 050607",
                Internet = "www.pottertoncommerical.co.uk"
            });
            // Code 239 puts its lines in Address3 and Address4 and leaves County empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 239,
                Manufacturer = "Johnson & Starley",
                Address1 = "",
                Address2 = "",
                Address3 = "Rhosili Road",
                Address4 = "Brackmills",
                Town = "Northampton",
                County = "",
                Postcode = "NN4 7LZ",
                Country = "United Kingdom",
                Telephone = "01604 762881",
                Internet = "www.johnsonandstarley.co.uk"
            });
            // Code 240 has a German address whose Address3 contains a non-ASCII letter. Its
            // Telephone uses a slash and a hyphen as separators.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 240,
                Manufacturer = "Wolf",
                Address1 = "Jan Example",
                Address2 = "Eva Sample",
                Address3 = "Industriestraße 1",
                Address4 = "",
                Town = "Mainburg",
                County = "Bavaria",
                Postcode = "84048",
                Country = "Germany",
                Telephone = "08751/74-2034",
                Internet = "www.wolf-heiztechnik.de"
            });
            // Code 241 fills all four address lines and leaves County empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 241,
                Manufacturer = "SSC Systems",
                Address1 = "Manufacturing Division",
                Address2 = "Unit 46",
                Address3 = "Seagoe Industrial Estate",
                Address4 = "Craigavon",
                Town = "Portadown",
                County = "",
                Postcode = "BT63 5QE",
                Country = "United Kingdom",
                Telephone = "028 38330630",
                Internet = "www.sscsystems.net"
            });
            // Code 242 uses only Address1 among the address lines.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 242,
                Manufacturer = "Esse Engineering Ltd",
                Address1 = "Long Ing",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "Barnoldswick",
                County = "Lancashire",
                Postcode = "BB18 6BN",
                Country = "United Kingdom",
                Telephone = "01282 813235",
                Internet = "www.esse.com"
            });
            // Code 243 has a single address line in Address3.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 243,
                Manufacturer = "ACV UK",
                Address1 = "",
                Address2 = "",
                Address3 = "St David''s Business Park",
                Address4 = "",
                Town = "Dalgety Bay",
                County = "Fife",
                Postcode = "KY11 9PF",
                Country = "United Kingdom",
                Telephone = "01383 820100",
                Internet = "www.acv-uk.com"
            });
            // Code 244 has an Italian address, and its Telephone is a continuous digit string with
            // a 00 prefix.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 244,
                Manufacturer = "SARIgas",
                Address1 = "",
                Address2 = "",
                Address3 = "Via Olanda 1",
                Address4 = "Villafranca",
                Town = "Verona",
                County = "",
                Postcode = "37069",
                Country = "Italy",
                Telephone = "00390458520650",
                Internet = "www.sarigas.it"
            });
            // Code 245 keeps its locality in Address1, while code 279 later holds the same
            // locality in Address4. The same place can appear in different fields from row to row.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 245,
                Manufacturer = "Gerkros Heating Technology",
                Address1 = "Donaskeigh",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "Tipperary Town",
                County = "County Tipperary",
                Postcode = "",
                Country = "Ireland",
                Telephone = "+353 62 71105",
                Internet = "www.gerkros.ie"
            });
            // Code 246 has a German address with a numeric Postcode and a Telephone prefixed 00
            // and spaced in groups.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 246,
                Manufacturer = "Rotex Heating Systems",
                Address1 = "",
                Address2 = "",
                Address3 = "Langwiesenstrasse 10",
                Address4 = "",
                Town = "Gueglingen",
                County = "",
                Postcode = "74363",
                Country = "Germany",
                Telephone = "00 49 7135 1030",
                Internet = "www.rotex.co.uk"
            });
            // Code 247 fills Address1 and Address2 and leaves County empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 247,
                Manufacturer = "F & P Wholesale",
                Address1 = "Fleet House",
                Address2 = "Lee Circle",
                Address3 = "",
                Address4 = "",
                Town = "Leicester",
                County = "",
                Postcode = "LE1 3QQ",
                Country = "United Kingdom",
                Telephone = "0116 2567380",
                Internet = "www.fpwholesale.co.uk"
            });
            // Code 248 has Country Turkey, no Postcode, and a + Telephone without spaces.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 248,
                Manufacturer = "Emas Makina Sanayi AS",
                Address1 = "Mustafa Kemal Bulvari No 13",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "Manisa",
                County = "",
                Postcode = "",
                Country = "Turkey",
                Telephone = "+902163783400",
                Internet = "www.emas.com.tr"
            });
            // Code 249 uses only Address1 among the address lines and sets every contact field.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 249,
                Manufacturer = "Nu-Way",
                Address1 = "Vines Lane",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "Droitwich",
                County = "Worcestershire",
                Postcode = "WR9 8NA",
                Country = "United Kingdom",
                Telephone = "01905 794331",
                Internet = "ww.saintrochcouvin.com"
            });
            // Code 250 has an Italian address with Address1 and Address3 filled and a County value
            // set.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 250,
                Manufacturer = "Fondital",
                Address1 = "Ufficio Tecnico",
                Address2 = "",
                Address3 = "40 via Cerreto",
                Address4 = "",
                Town = "Vobarno",
                County = "Brescia",
                Postcode = "25079",
                Country = "Italy",
                Telephone = "+39 0365 87831",
                Internet = "www.fondital.it"
            });
            // Code 251 has the longest Manufacturer value in the list, so any column or label
            // sized for names has to allow for a string of this length.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 251,
                Manufacturer = "Guangzhou Devotion Domestic Boilers Manufacturing",
                Address1 = "",
                Address2 = "",
                Address3 = "Hongming Road",
                Address4 = "East Section of GETDD",
                Town = "Guangzhou City",
                County = "Guangdong Province",
                Postcode = "510760",
                Country = "P.R. China",
                Telephone = "+86-20-82268411",
                Internet = "http //www.squirrelboilers.com"
            });
            // Code 252 fills Address1 and Address4 with both middle lines empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 252,
                Manufacturer = "Gazco",
                Address1 = "Osprey Road",
                Address2 = "",
                Address3 = "",
                Address4 = "Sowton Industrial Estate",
                Town = "Exeter",
                County = "Devon",
                Postcode = "EX2 7JG",
                Country = "United Kingdom",
                Telephone = "01392 444070",
                Internet = "www.redfyrecookers.co.uk"
            });
            // Code 253 fills Address1 and Address2 and leaves County empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 253,
                Manufacturer = "Rinnai UK",
                Address1 = "9 Christeleton Court",
                Address2 = "Manor Park",
                Address3 = "",
                Address4 = "",
                Town = "Runcorn",
                County = "",
                Postcode = "WA7 1ST",
                Country = "United Kingdom",
                Telephone = "01928 531870",
                Internet = "www.rinnaiuk.com"
            });
            // Code 254 fills Address1 and Address3 and sets every contact field.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 254,
                Manufacturer = "Organic Energy (UK)",
                Address1 = "The Fox Complex",
                Address2 = "",
                Address3 = "Severn Road",
                Address4 = "",
                Town = "Welshpool",
                County = "Powys",
                Postcode = "SY21 7AZ",
                Country = "United Kingdom",
                Telephone = "0845 4584076",
                Internet = "www.organicenergy.co.uk"
            });
            // Code 255 has Country Ireland and no Postcode. Its Telephone uses a 00353 prefix,
            // where other Irish rows use +353.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 255,
                Manufacturer = "Kedco",
                Address1 = "6 Portgate Business Park",
                Address2 = "",
                Address3 = "",
                Address4 = "Monkstown",
                Town = "Cork",
                County = "",
                Postcode = "",
                Country = "Ireland",
                Telephone = "00353 214670427",
                Internet = "www.kedco.com"
            });
            // Code 256 fills Address1 to Address3 and leaves County empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 256,
                Manufacturer = "Intergas Heating",
                Address1 = "Building 94",
                Address2 = "Bay 1 Vantage Point",
                Address3 = "The Pensnett Estate",
                Address4 = "",
                Town = "Kingswinford",
                County = "",
                Postcode = "DY6 7FS",
                Country = "United Kingdom",
                Telephone = "01527 888000",
                Internet = "www.intergasheating.co.uk"
            });
            // Code 257 is the last row before code 258, which is unused. It puts its lines in
            // Address3 and Address4.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 257,
                Manufacturer = "Halstead Glen Dimplex",
                Address1 = "",
                Address2 = "",
                Address3 = "20/22 First Avenue",
                Address4 = "Bluebridge Industrial Estate",
                Town = "Halstead",
                County = "Essex",
                Postcode = "CO9 2EX",
                Country = "United Kingdom",
                Telephone = "0844 371 1121",
                Internet = "www.dimplexboilers.co.uk"
            });
            // Code 259 has the same Telephone as code 50, with a different address.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 259,
                Manufacturer = "Grandee Oil Boilers Ltd",
                Address1 = "Unit 6",
                Address2 = "",
                Address3 = "Bassett Road",
                Address4 = "",
                Town = "Halesowen",
                County = "",
                Postcode = "B63 2RE",
                Country = "United Kingdom",
                Telephone = "0121 454 2244",
                Internet = "www.grandeeboilers.com"
            });
            // Code 260 has Country Ireland, a single address line in Address1, no Postcode and an
            // empty Internet.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 260,
                Manufacturer = "GEM Heating Products",
                Address1 = "Clonmaine",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "Tipperary",
                County = "",
                Postcode = "",
                Country = "Ireland",
                Telephone = "+353 62 74007",
                Internet = ""
            });
            // Code 261 follows the Italian street-then-locality layout in Address3 and Address4.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 261,
                Manufacturer = "ARCA",
                Address1 = "",
                Address2 = "",
                Address3 = "Via 1 Maggio 16",
                Address4 = "San Giorgio",
                Town = "Mantova",
                County = "",
                Postcode = "46030",
                Country = "Italy",
                Telephone = "0039 377 569677",
                Internet = "www.arcacaldaie.com"
            });
            // Code 262 uses a single Address3 line and sets every contact field. Code 263 follows,
            // and code 264 is unused.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 262,
                Manufacturer = "Termet UK",
                Address1 = "",
                Address2 = "",
                Address3 = "Theobald Street",
                Address4 = "",
                Town = "Borehamwood",
                County = "Hertfordshire",
                Postcode = "WD6 4PJ",
                Country = "United Kingdom",
                Telephone = "020 8387 1515",
                Internet = "www.termet.co.uk"
            });
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 263,
                Manufacturer = "Unical AG",
                Address1 = "",
                Address2 = "",
                Address3 = "Via Roma 123",
                Address4 = "Casteldario",
                Town = "Mantova",
                County = "",
                Postcode = "46033",
                Country = "Italy",
                Telephone = "+39 0376 57001",
                Internet = "www.unicalag.it"
            });
            // Code 265 has Country South Korea with a hyphenated Postcode and an empty Telephone.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 265,
                Manufacturer = "KD Navien",
                Address1 = "",
                Address2 = "",
                Address3 = "13-6 Yeouido-dong Yeonndeungpo-gu",
                Address4 = "",
                Town = "Seoul",
                County = "",
                Postcode = "150-729",
                Country = "South Korea",
                Telephone = "",
                Internet = "www.kdnavien.co.kr"
            });
            // Code 266 fills Address1, Address3 and Address4 with Address2 empty, and leaves
            // Telephone empty while Internet is set.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 266,
                Manufacturer = "The EHC",
                Address1 = "Unit 40 Block 5",
                Address2 = "",
                Address3 = "Third Road",
                Address4 = "Blantyre Industrial Estate",
                Town = "Glasgow",
                County = "",
                Postcode = "G72 0UP",
                Country = "United Kingdom",
                Telephone = "",
                Internet = "www.gascombi.co.uk"
            });
            // Code 267 has a Spanish address across Address1 to Address3 with a letter-prefixed
            // Postcode.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 267,
                Manufacturer = "Efficient Home Energy",
                Address1 = "Poligono Arzabalza",
                Address2 = "Edificio3",
                Address3 = "Planta 2 Local 64",
                Address4 = "",
                Town = "Tolosa",
                County = "",
                Postcode = "E20400",
                Country = "Spain",
                Telephone = "+34 94 3652490",
                Internet = "www.ehe.eu"
            });
            // Code 268 is the last row before code 269, which is unused. It has Country Ireland
            // and no Postcode.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 268,
                Manufacturer = "Saturn Heating",
                Address1 = "",
                Address2 = "",
                Address3 = "Shercock Road",
                Address4 = "",
                Town = "Carrickmacross",
                County = "Co Monahan",
                Postcode = "",
                Country = "Ireland",
                Telephone = "00353 (0) 429692032",
                Internet = "www.saturnheating.net"
            });
            // Code 270 repeats every address field, Telephone and Internet of code 26. Only the
            // code and the name tell the two rows apart. Code 271 after it is unused.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 270,
                Manufacturer = "The White Boiler Company",
                Address1 = "",
                Address2 = "",
                Address3 = "Chartists Way",
                Address4 = "Morley",
                Town = "Leeds",
                County = "",
                Postcode = "LS27 9ET",
                Country = "United Kingdom",
                Telephone = "0113 252 7007",
                Internet = "www.ravenheat.co.uk"
            });
            // Code 272 has Country Ireland and no Postcode or Telephone, and puts a district-style
            // value in Town.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 272,
                Manufacturer = "Hevac Ltd",
                Address1 = "Muirfield Drive",
                Address2 = "",
                Address3 = "Naas Road",
                Address4 = "",
                Town = "Dublin 12",
                County = "",
                Postcode = "",
                Country = "Ireland",
                Telephone = "",
                Internet = "www.dedietrich-hevac.ie"
            });
            // Code 273 leaves Telephone empty but sets Internet, the reverse of several earlier
            // rows.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 273,
                Manufacturer = "Screwfix",
                Address1 = "Trade House",
                Address2 = "",
                Address3 = "Mead Avenue",
                Address4 = "",
                Town = "Yeovil",
                County = "Somerset",
                Postcode = "BA2 8RT",
                Country = "United Kingdom",
                Telephone = "",
                Internet = "www.iqe.co.uk"
            });
            // Code 274 fills Address1 to Address3 and leaves County empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 274,
                Manufacturer = "Eco Angus",
                Address1 = "Unit 3G",
                Address2 = "Burnett Industrial Estate",
                Address3 = "Cox''s Green",
                Address4 = "",
                Town = "Wrington",
                County = "",
                Postcode = "BS40 5QR",
                Country = "United Kingdom",
                Telephone = "01934 862642",
                Internet = "www.ecoangus.co.uk"
            });
            // Code 275 fills Address1 and Address2 and sets every contact field.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 275,
                Manufacturer = "A O Smith Water Heaters",
                Address1 = "Unit B8 Armstrong Mall",
                Address2 = "Southwood Business Park",
                Address3 = "",
                Address4 = "",
                Town = "Farnborough",
                County = "Hampshire",
                Postcode = "GU14 0NR",
                Country = "United Kingdom",
                Telephone = "0870 267484",
                Internet = "www.aosmith.co.uk"
            });
            // Code 276 fills Address1, Address3 and Address4 with Address2 empty between them.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 276,
                Manufacturer = "iQE Clever Energy",
                Address1 = "iQE Trade House",
                Address2 = "",
                Address3 = "Mead Avenue",
                Address4 = "Houndstone Business Park",
                Town = "Yeovil",
                County = "",
                Postcode = "BA22 8RT",
                Country = "United Kingdom",
                Telephone = "0800 015 2252",
                Internet = "www.iqe.co.ujk"
            });
            // Code 277 has an Italian address with County set, unlike most Italian rows, which
            // leave it empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 277,
                Manufacturer = "MCZ Group",
                Address1 = "",
                Address2 = "",
                Address3 = "via La Croce 8",
                Address4 = "",
                Town = "Vigonovo di Fontanafredda",
                County = "Pordenone",
                Postcode = "33074",
                Country = "Italy",
                Telephone = "+39 0434 599599",
                Internet = "www.red365.it"
            });
            // Code 278 has Country Belgium, a four-digit Postcode, and a Telephone with a 0032
            // prefix and a bracketed zero.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 278,
                Manufacturer = "Daikin Europe",
                Address1 = "",
                Address2 = "",
                Address3 = "Zandvoordestraat 300",
                Address4 = "",
                Town = "Oostende",
                County = "",
                Postcode = "8400",
                Country = "Belgium",
                Telephone = "0032 (0) 59 558111",
                Internet = "www.daikin.eu"
            });
            // Code 279 writes the same telephone digits as code 260 after the country code, but
            // with a 00 prefix where code 260 uses +. A plain text comparison on Telephone treats
            // them as different numbers.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 279,
                Manufacturer = "Wood Energy Solutions",
                Address1 = "",
                Address2 = "",
                Address3 = "",
                Address4 = "Donaskeigh",
                Town = "Tipperary",
                County = "County Tipperary",
                Postcode = "",
                Country = "Ireland",
                Telephone = "00353 62 74007",
                Internet = ""
            });
            // Code 280 fills Address1 and Address2 and leaves County empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 280,
                Manufacturer = "Highland Biomass Solutions",
                Address1 = "Eco House",
                Address2 = "Unit 15 Balmakeith Industrial Estate",
                Address3 = "",
                Address4 = "",
                Town = "Nairn",
                County = "",
                Postcode = "IV12 5QW",
                Country = "United Kingdom",
                Telephone = "01667 452323",
                Internet = "www.highlandbiomassolutions.co.uk"
            });
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 281,
                Manufacturer = "test manu",
                Address1 = "here",
                Address2 = "",
                Address3 = "there",
                Address4 = "",
                Town = "everywhere",
                County = "",
                Postcode = "",
                Country = "United Kingdom",
                Telephone = "",
                Internet = ""
            });
            // Code 282 fills Address1 and Address3 and sets every contact field.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 282,
                Manufacturer = "Morco Products",
                Address1 = "Morco House",
                Address2 = "",
                Address3 = "Riverview Road",
                Address4 = "",
                Town = "Beverley",
                County = "East Yorkshire",
                Postcode = "HU17 0LD",
                Country = "United Kingdom",
                Telephone = "01482 324456",
                Internet = "www.morcoproducts.co.uk"
            });
            // Code 283 fills Address1 and Address3 and leaves Telephone empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 283,
                Manufacturer = "Motan Gas Boilers",
                Address1 = "Arabella",
                Address2 = "",
                Address3 = "Baldersby Garth",
                Address4 = "",
                Town = "Thirsk",
                County = "North Yorshire",
                Postcode = "YO7 4PF",
                Country = "United Kingdom",
                Telephone = "",
                Internet = "ww.motan-gas-boilers.co.uk"
            });
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 284,
                Manufacturer = "Hoval",
                Address1 = "Northgate",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "Newark",
                County = "Nottinghamshire",
                Postcode = "NG24 1JN",
                Country = "01636 672711",
                Telephone = "",
                Internet = "www.hoval.co.uk"
            });
            // Code 285 fills Address1, Address2 and Address4 with Address3 empty, and has no
            // Postcode or Telephone.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 285,
                Manufacturer = "Guangdong ROC Cool and Heat Equipment Co",
                Address1 = "Mid Jinkang RD",
                Address2 = "Gaoxin Devrlopment Zone",
                Address3 = "",
                Address4 = "Mazhang District",
                Town = "Zhangjiang",
                County = "Guangdong",
                Postcode = "",
                Country = "China",
                Telephone = "",
                Internet = "www.rocgas.en.alibaba.com"
            });
            // Code 286 fills Address1 to Address3 and leaves Telephone empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 286,
                Manufacturer = "Rural Energy",
                Address1 = "Unit 21",
                Address2 = "Burrough Court",
                Address3 = "Burrough on the Hill",
                Address4 = "",
                Town = "Melton Mowbray",
                County = "Leicestershire",
                Postcode = "LE14 2QS",
                Country = "United Kingdom",
                Telephone = "",
                Internet = "www.ruralenergy.co.uk"
            });
            // Code 287 has Country Austria, a four-digit Postcode, and a + Telephone with a
            // bracketed zero.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 287,
                Manufacturer = "ETA Heiztechnik GmbH",
                Address1 = "",
                Address2 = "",
                Address3 = "Gewerbepark 1",
                Address4 = "",
                Town = "Hofkirchen a.d Trattnach",
                County = "",
                Postcode = "4716",
                Country = "Austria",
                Telephone = "+43 (0) 7734 2288 0",
                Internet = "www.eta.co.at"
            });
            // Code 288 has an Austrian address with Address1 and Address3 filled and County set.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 288,
                Manufacturer = "Solarfocus",
                Address1 = "Key Account Division",
                Address2 = "",
                Address3 = "Werkstrasse 1",
                Address4 = "",
                Town = "St. Ulrich at Steyre",
                County = "Upper Austria",
                Postcode = "4451",
                Country = "Austria",
                Telephone = "0044 7252 5000 2497",
                Internet = "www.solarfocus.at"
            });
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 289,
                Manufacturer = "Windhager",
                Address1 = "Windhager Zentralheizung",
                Address2 = "",
                Address3 = "Anton Windhager Street",
                Address4 = "",
                Town = "Seekirchen",
                County = "Austria",
                Postcode = "A-5201",
                Country = "United Kingdom",
                Telephone = "01225 892211",
                Internet = "www.windhager.co.uk"
            });
            // Code 290 has Country Austria and an empty Telephone.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 290,
                Manufacturer = "Biotech Energietecnik",
                Address1 = "Mayrwiesstr. 12",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "Hallwang Bei Salzburg",
                County = "",
                Postcode = "5300",
                Country = "Austria",
                Telephone = "",
                Internet = "www.biotech-heizung.com"
            });
            // Code 291 has non-ASCII letters in both Manufacturer and Address3. SQLite's built-in
            // NOCASE collation folds only ASCII letters, so a case-insensitive search on these
            // values may fail to match a different case of such a letter.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 291,
                Manufacturer = "KWB Kraft und Wärme aus Biomasse",
                Address1 = "",
                Address2 = "",
                Address3 = "Industriestraße 235",
                Address4 = "",
                Town = "St. Margarethen/Raab",
                County = "",
                Postcode = "8321",
                Country = "Austria",
                Telephone = "0043 (0) 3115 61160",
                Internet = "www.kwb.at"
            });
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 292,
                Manufacturer = "Viadrus a.s",
                Address1 = "",
                Address2 = "",
                Address3 = "Bezrucova 300",
                Address4 = "",
                Town = "Bohumin",
                County = "Czech Republic",
                Postcode = "73581",
                Country = "United Kingdom",
                Telephone = "0042 0596 082584",
                Internet = "www.viadrus.cz"
            });
            // Code 293 is the last row before code 294, which is unused. Its Telephone is a digit
            // string without spaces.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 293,
                Manufacturer = "Green Energy Engineering",
                Address1 = "198a",
                Address2 = "",
                Address3 = "Lurgan Road",
                Address4 = "",
                Town = "Dromore",
                County = "Craigavon",
                Postcode = "BT25 1HL",
                Country = "United Kingdom",
                Telephone = "02838820043",
                Internet = ""
            });
            // Code 295 uses only Address1 among the address lines and leaves Telephone empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 295,
                Manufacturer = "Wood Energy ltd",
                Address1 = "Millbury Heath Road",
                Address2 = "",
                Address3 = "",
                Address4 = "",
                Town = "Buckover",
                County = "Gloucestershire",
                Postcode = "GL12 8HZ",
                Country = "United Kingdom",
                Telephone = "",
                Internet = "www.hargassner"
            });
            // Code 296 fills Address1 and Address2 and leaves Telephone empty.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 296,
                Manufacturer = "Bio-Nordic UK Ltd",
                Address1 = "Leeds Innovation Centre",
                Address2 = "103 Clarendon Road",
                Address3 = "",
                Address4 = "",
                Town = "Leeds",
                County = "West Yorkshire",
                Postcode = "LS2 9DF",
                Country = "United Kingdom",
                Telephone = "",
                Internet = "www.bio-nordic.co.uk"
            });
            // Code 297 shares Town, County and Postcode with code 212, with the building name in
            // Address1 instead of Address2. Code 298 after it is unused.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 297,
                Manufacturer = "Evinox UK",
                Address1 = "Blenheim House",
                Address2 = "",
                Address3 = "Blenheim Road",
                Address4 = "",
                Town = "Epsom",
                County = "Surrey",
                Postcode = "KT19 9AP",
                Country = "United Kingdom",
                Telephone = "01372 722277",
                Internet = "www.evinox.co.uk"
            });
            // Code 299 has a single Address3 line and an empty Telephone.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 299,
                Manufacturer = "Atag Heating Technology UK",
                Address1 = "",
                Address2 = "",
                Address3 = "47 Castle Street",
                Address4 = "",
                Town = "Reading",
                County = "Berkshire",
                Postcode = "RG1 7SR",
                Country = "United Kingdom",
                Telephone = "",
                Internet = "www.atagheating.co.uk"
            });
            // Code 300 is the last and highest code, ending the 170 inserts. When the method
            // returns, the table holds these rows added to whatever it held before; nothing here
            // deletes or replaces existing rows.
            db.Insert(new EntityPCDF_Manufacturer1
            {
                ManufacturerCode = 300,
                Manufacturer = "Jolly Mec Caminetti",
                Address1 = "",
                Address2 = "",
                Address3 = "Via San Giuseppe 2",
                Address4 = "",
                Town = "Telgate (BG)",
                County = "",
                Postcode = "24060",
                Country = "Italy",
                Telephone = "+390358359211",
                Internet = "www.jolly-mec.it"
            });
        }
    }
    #endregion FillTablesSAP

}
