/*
 * Exercises the general tools library piece by piece: Norwegian identity numbers, the XML settings
 * file handler, the SQL text builders, the attribute-driven deep copier, the stream replacer, the
 * Base64 codec and stream helpers, and the date and country/currency value objects. Each test
 * class stands alone and shares no state with the others. The only file system use is a temporary
 * directory that ConfigHandlerTests creates and deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.TestTools;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ValueObjects;
using Xunit;

namespace Tests.Common
{
    public class IdNumberTests
    {
        // 15.05.1990, individual number 123 (a man); check digits computed by mod 11.
        private const string Fnr = "15059012387";

        [Fact]
        public void ValidatesAndConvertsFodselsnummerDAndHNumbers()
        {
            Assert.True(FodselsnummerValidator.IsFodselsnummer("150590 123 87"));
            Assert.True(FodselsnummerValidator.IsMale(Fnr));
            Assert.Equal(new DateTime(1990, 5, 15), FodselsnummerConverter.ToDateOfBirth(Fnr));
            Assert.Equal(Fnr, FodselsnummerConverter.ToFodselsnummer(new DateTime(1990, 5, 15), "12387"));
            // D-number: day + 40; H-number: month + 40 (01.01.1970, individual number 100). Their
            // check digits are those of the number as given, not of the birth number they convert to.
            Assert.True(FodselsnummerValidator.IsDnummer("41017010083"));
            Assert.True(FodselsnummerValidator.IsHnummer("01417010072"));
            // A day of 55 would be 15 plus 40, but the check digits belong to 15059012387, so the
            // D-number test fails; the H-number case below fails the same way with month 45.
            Assert.False(FodselsnummerValidator.IsDnummer("55059012387"));
            Assert.False(FodselsnummerValidator.IsHnummer("15459012387"));
            Assert.Equal("D", FodselsnummerConverter.ToTypeOfId("41017010083"));
            Assert.Equal("H", FodselsnummerConverter.ToTypeOfId("01417010072"));
            // Conversion takes day 41 back to 01 and keeps the remaining digits unchanged, check
            // digits included, as the expected value shows.
            Assert.Equal("01017010083", FodselsnummerConverter.ToFodselsnummer("410170 100 83"));
            Assert.Equal(new DateTime(1970, 1, 1), FodselsnummerConverter.ToDateOfBirth("01417010072"));
            Assert.True(new NINValidator().IsValidNIN(Fnr));
        }

        [Fact]
        public void WrongCheckDigitOrCenturyRangeIsRejected()
        {
            // Only the last digit differs from Fnr, so a wrong check digit alone makes all three
            // kinds fail.
            Assert.False(FodselsnummerValidator.IsFodselsnummerDnummerOrHnummer("15059012388"));
            Assert.Throws<DateConvertionException>(() => FodselsnummerConverter.ToDateOfBirth("1505901238"));
            // Ten digits raise DateConvertionException, and a trailing letter raises
            // FodselsnummerException from the string overload of ToFodselsnummer.
            Assert.Throws<FodselsnummerException>(() => FodselsnummerConverter.ToFodselsnummer("15059012388x"));
            // Individual numbers 500-749 with years 54-99 are the 1800s, 500-999 with years 00-39 the 2000s.
            Assert.Equal(1890, FodselsnummerConverter.ToDateOfBirth("01019050000").Year);
            Assert.Equal(2005, FodselsnummerConverter.ToDateOfBirth("01010551265").Year);
        }
    }

    public class ConfigHandlerTests
    {
        public class Settings
        {
            public string Name;
            public int Port;
            public List<string> Hosts = new List<string>();
        }

        [Fact]
        public void WritesSettingsFileAndReadsItBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "app.config");
            // The non-ASCII name and the list field check that text encoding and collections
            // survive the round trip. The path's directory does not exist yet, so WriteToFile has
            // to create it.
            ConfigHandler.WriteToFile(path, new Settings { Name = "blåbær", Port = 9006, Hosts = { "a", "b" } });
            var read = ConfigHandler.ReadFromFile<Settings>(path);
            Directory.Delete(Path.GetDirectoryName(path), true);

            Assert.Equal("blåbær", read.Name);
            Assert.Equal(9006, read.Port);
            Assert.Equal(new[] { "a", "b" }, read.Hosts);
            // The directory was deleted above, so this reads a missing file and gets a default
            // Settings back instead of an exception.
            Assert.Equal(0, ConfigHandler.ReadFromFile<Settings>(path).Port);
        }
    }

    public class SqlBuilderTests
    {
        [Fact]
        public void BuildsLiteralAndParameterisedStatements()
        {
            var sql = new Sql("users u");
            sql.Select("u.id", "u.name");
            sql.LeftJoin("orgs o", "o.id = u.org_id");
            // In literal SQL the single quote is doubled, and GetParamSql keeps that doubled form
            // in the parameter list as well, as the expected parameters show.
            sql.Where("u.name", "O'Brien");
            // An array becomes an IN list with one quoted literal, or one placeholder, per
            // element: here two.
            sql.Where("u.id", new[] { 1, 2 });
            sql.Order("u.id");
            // Skip and Take become OFFSET/FETCH, which needs the ORDER BY set just before; the
            // second test shows Skip without Order throwing.
            sql.Skip(10);
            sql.Take(5);
            Assert.Equal("SELECT u.id, u.name FROM users u LEFT JOIN orgs o ON o.id = u.org_id WHERE (u.name = 'O''Brien') AND (u.id IN ('1', '2')) ORDER BY u.id OFFSET 10 ROWS FETCH NEXT 5 ROWS ONLY ", sql.GetSql());
            List<string> parameters;
            Assert.Equal("SELECT u.id, u.name FROM users u LEFT JOIN orgs o ON o.id = u.org_id WHERE (u.name = ?) AND (u.id IN (?, ?)) ORDER BY u.id OFFSET 10 ROWS FETCH NEXT 5 ROWS ONLY ", sql.GetParamSql(out parameters));
            Assert.Equal(new[] { "O''Brien", "1", "2" }, parameters);

            var insert = new SqlInsert("users");
            insert.Insert("name", "x");
            // A bool is written as the string '1'.
            insert.Insert("active", true);
            Assert.Equal("INSERT INTO users(name, active) VALUES ('x', '1')", insert.GetSql());
            Assert.Equal("INSERT INTO users(name, active) VALUES (?, ?)", insert.GetParamSql(out parameters));

            var update = new SqlUpdate("users");
            update.Set("name", "y");
            update.Where("id", 3);
            Assert.Equal("UPDATE users SET name = 'y' WHERE (id = '3') ", update.GetSql());
            Assert.Equal("UPDATE users SET name = ?  WHERE (id = ?) ", update.GetParamSql(out parameters));
            Assert.Equal(new[] { "y", "3" }, parameters);

            var delete = new SqlDelete("users");
            // The cast picks the string overload. A null value turns the equality into IS NULL,
            // while the < operator has no null form and the call throws.
            delete.Where("deleted", (string) null);
            Assert.Equal("DELETE FROM users WHERE (deleted IS NULL) ", delete.GetSql());
        }

        [Fact]
        public void PagingWithoutOrderAndUnknownNullOperandAreRefused()
        {
            Assert.ThrowsAny<Exception>(() => new Sql("t").Skip(1));
            Assert.ThrowsAny<Exception>(() => new SqlDelete("t").Where("a", (string) null, "<"));
        }
    }

    public class ClonerTests
    {
        [Cloneable]
        public class Node
        {
            public string Name;
            public List<Node> Children = new List<Node>();
            [NotCloneable] public object Cache;
        }

        [Fact]
        public void DeepCopiesMarkedFieldsAndLeavesOutNotCloneable()
        {
            var original = new Node { Name = "root", Cache = new object() };
            original.Children.Add(new Node { Name = "child" });

            var copy = Cloner.Clone(original);

            Assert.Equal("root", copy.Name);
            Assert.Null(copy.Cache);
            // Both the list and its element are new objects, so the copy goes deep through nested
            // Cloneable instances, while the NotCloneable Cache stays null.
            Assert.NotSame(original.Children, copy.Children);
            Assert.NotSame(original.Children[0], copy.Children[0]);
            Assert.Equal("child", copy.Children[0].Name);
        }
    }

    public class StreamTests
    {
        [Fact]
        public void StreamReplacerReplacesAcrossBlocks()
        {
            var text = new StringBuilder();
            // 2000 repeats of a 5-byte unit give 10000 bytes with a match every 5 bytes, so any
            // read size that is not a multiple of 5 cuts some matches in two.
            for (int i = 0; i < 2000; i++)
            {
                text.Append("ab<x>");
            }
            var source = new MemoryStream(Encoding.ASCII.GetBytes(text.ToString()));
            var result = new StreamReader(new StreamReplacer(source, Encoding.ASCII.GetBytes("<x>"), Encoding.ASCII.GetBytes("-"))).ReadToEnd();
            Assert.Equal(text.ToString().Replace("<x>", "-"), result);

            // Plain deletion and a longer replacement, read in small pieces.
            foreach (string replacement in new[] { null, "-----" })
            {
                var copy = new MemoryStream();
                source.Position = 0;
                // A null replacement deletes each match, and the five-dash one makes the output
                // longer than the input; 100 is the CopyTo buffer size.
                new StreamReplacer(source, Encoding.ASCII.GetBytes("<x>"), replacement == null ? null : Encoding.ASCII.GetBytes(replacement)).CopyTo(copy, 100);
                Assert.Equal(text.ToString().Replace("<x>", replacement ?? ""), Encoding.ASCII.GetString(copy.ToArray()));
            }
        }

        [Fact]
        public void Base64CodecMatchesTheFrameworkAndSkipsLineBreaks()
        {
            var data = Encoding.UTF8.GetBytes("Samhandling æøå!");
            Assert.Equal(Convert.ToBase64String(data), Encoding.ASCII.GetString(Base64.Encode(data, 0, data.Length)));

            // A line break placed inside the encoded text must be skipped by Decode without
            // changing the result.
            var encoded = Encoding.ASCII.GetBytes(Convert.ToBase64String(data, Base64FormattingOptions.None).Insert(8, "\r\n"));
            // The estimated length from the encoded size is enough to hold the output. Decode
            // returns the count it really wrote, and only that prefix is compared.
            var decoded = new byte[Base64.DecodeEstimateNewBufferLength(encoded.Length)];
            int length = Base64.Decode(encoded, 0, encoded.Length, decoded, 0);
            Assert.Equal(data, new ArraySegment<byte>(decoded, 0, length));
            // A four-byte input that Decode refuses must throw rather than produce bytes.
            Assert.ThrowsAny<Exception>(() => Base64.Decode(new byte[] { 65, 33, 65, 65 }, 0, 4, new byte[3], 0));
        }

        [Fact]
        public void StreamHelperHandlesByteOrderMarkAndShortStreams()
        {
            var withBom = new MemoryStream(new byte[] { 239, 187, 191, 60, 97, 47, 62 });
            Assert.True(StreamHelper.HasByteOrderMark(withBom));
            // RemoveByteOrderMark works on byte arrays, so the stream is read out first; IsXml
            // then gets a fresh stream over the stripped bytes.
            Assert.Equal("<a/>", Encoding.ASCII.GetString(StreamHelper.RemoveByteOrderMark(StreamHelper.ReadAll(withBom))));
            Assert.True(XMLHelper.IsXml(new MemoryStream(StreamHelper.RemoveByteOrderMark(withBom.ToArray()))));
            // The source holds 2 bytes and the call is given 3, and the helper answers with
            // IOException instead of copying what there is.
            Assert.Throws<IOException>(() => StreamHelper.CopyTo(new MemoryStream(new byte[2]), new MemoryStream(), 3));
        }
    }

    public class ValueObjectTests
    {
        [Fact]
        public void DateCountryAndCurrencyCodes()
        {
            var date = Date.ParseIso8601("2024-02-29");
            Assert.Equal("2024-02-29", date.AddYears(0).ToStringIso8601());
            Assert.Equal("29.02.2024", date.ToString("dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture));

            var formatter = new BinaryFormatter();
            var stream = new MemoryStream();
            // This round trip needs Date to be serializable and to compare equal by value after
            // deserializing.
            formatter.Serialize(stream, date);
            stream.Position = 0;
            Assert.Equal(date, (Date) formatter.Deserialize(stream));

            Assert.Equal(CurrencyCodes.NorwegianKrone, CountryCodeToCurrencyCodeMap.GetCurrencyCode(new CountryCode("NO")));
            Assert.Equal("€", CountryCodeToCurrencyCodeMap.GetCurrencyCode(CountryCodes.Finland).GetSymbol());
            Assert.Equal("NOK", CurrencyCodes.NorwegianKrone.GetSymbol());
            Assert.False(CountryCodeToCurrencyCodeMap.HasCountry(CountryCodes.Germany));
            // A month written without its leading zero is refused by ParseIso8601.
            Assert.Throws<FormatException>(() => Date.ParseIso8601("2024-2-29"));
        }
    }
}
