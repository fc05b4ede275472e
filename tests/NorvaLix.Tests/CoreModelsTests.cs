/*
 * Tests the string encryption extensions and their static helper, proxy selection from advanced
 * settings, filling a license from decrypted JSON, card type temp fields, script package
 * validation, and the cloud service calls. Most tests build their own objects and check them
 * directly. The cloud test instead starts a local HttpListener and points the static
 * IDCloudServices.serviceUrl at it, so every later call in the process goes there. Its server loop
 * answers exactly three requests in arrival order and records each one in seen, so the asserts
 * compare seen by index against the order of the three calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using DRAROTIA.Core.Extensions;
using DRAROTIA.Core.Models;
using DRAROTIA.Core.SystemFields;
using DRAROTIA.Core.Utility;
using Newtonsoft.Json;
using Xunit;

namespace NorvaLix.Tests
{
    public class CoreModelsTests
    {
        [Theory]
        [InlineData("admin")]
        [InlineData("Pässwört;'\"€ 123")]
        [InlineData("")]
        public void Encrypt_IsStoredNotPlain_AndDecryptsBack(string plain)
        {
            // The empty string is included on purpose: even then the stored value must be
            // non-empty, as the next assert checks.
            string stored = plain.Encrypt();

            Assert.False(string.IsNullOrEmpty(stored));
            // Skipped for empty input because every string contains the empty string.
            if (plain.Length > 0)
                Assert.DoesNotContain(plain, stored);
            // Stored in ';'-separated settings and inside SQL string literals.
            Assert.DoesNotContain(";", stored);
            Assert.DoesNotContain("'", stored);
            Assert.Equal(plain, stored.Decrypt());
            // The static EncryptHelper pair must give the same round trip as the extension
            // methods.
            Assert.Equal(plain, EncryptHelper.Decrypt(EncryptHelper.Encrypt(plain)));
        }

        [Fact]
        public void Encrypt_IsDeterministic_SoEncryptedPasswordsCanBeCompared()
        {
            // The same input always gives the same output, and the extension equals the static
            // helper, so a typed password can be checked by encrypting it and comparing the stored
            // text.
            Assert.Equal("secret".Encrypt(), EncryptHelper.Encrypt("secret"));
            Assert.NotEqual("secret".Encrypt(), "secret2".Encrypt());
        }

        [Fact]
        public void Decrypt_EmptyGivesEmpty_ForeignTextThrows()
        {
            // Null and empty both decrypt to an empty string instead of throwing.
            Assert.Equal("", ((string)null).Decrypt());
            Assert.Equal("", "".Decrypt());
            // Text that is not Base64 fails while decoding, before any decryption; ThrowsAny also
            // accepts derived exception types.
            Assert.ThrowsAny<FormatException>(() => "not encrypted!".Decrypt());
            // Well-formed Base64 that Encrypt did not produce gets past decoding and fails in the
            // cipher instead.
            Assert.ThrowsAny<CryptographicException>(() => Convert.ToBase64String(new byte[16]).Decrypt());
        }

        [Fact]
        public void GetCurrentProxy_Branches()
        {
            // With the proxy switched off, the URL and port are ignored and no proxy is returned.
            AdvancedSettings off = new AdvancedSettings { useProxyForOnlineServices = false, proxyUrl = "proxy.local", proxyPort = 8080 };
            Assert.Null(off.GetCurrentProxy());

            // Switched on but with an empty URL also gives null.
            AdvancedSettings noUrl = new AdvancedSettings { useProxyForOnlineServices = true, proxyUrl = "" };
            Assert.Null(noUrl.GetCurrentProxy());

            // A bare host is given the http scheme and the separate port; without a user name no
            // credentials are set.
            AdvancedSettings hostPort = new AdvancedSettings { useProxyForOnlineServices = true, proxyUrl = "proxy.local", proxyPort = 8080 };
            WebProxy proxy = hostPort.GetCurrentProxy();
            Assert.Equal(new Uri("http://proxy.local:8080/"), proxy.Address);
            Assert.Null(proxy.Credentials);

            // Here the URL carries its own scheme and port, and proxyPort 0 leaves port 3128 from
            // the URL in place; user name and password become a NetworkCredential.
            AdvancedSettings withScheme = new AdvancedSettings { useProxyForOnlineServices = true, proxyUrl = "https://proxy.local:3128", proxyPort = 0, proxyUsername = "user", proxyPassword = "pw" };
            proxy = withScheme.GetCurrentProxy();
            Assert.Equal(new Uri("https://proxy.local:3128/"), proxy.Address);
            NetworkCredential cred = proxy.Credentials as NetworkCredential;
            Assert.Equal("user", cred.UserName);
            Assert.Equal("pw", cred.Password);
        }

        [Fact]
        public void BuildLicense_FillsFromDecryptedKey_KeepsOtherFields_RejectsForeignText()
        {
            // id and serialNumber are not in the key JSON and must survive the build; physicalAddr
            // is in it and gets overwritten.
            IDOLicense license = new IDOLicense { id = 7, serialNumber = "SN1", physicalAddr = "typed" };
            license.options.Add(new LicenseOption());
            // The key has no validFrom, which is why that field stays null after the build.
            string key = "{\"maxUsers\":5,\"isActive\":true,\"physicalAddr\":\"AA:BB\",\"validTo\":\"2030-01-01T00:00:00\",\"options\":[{\"isActive\":true}]}";

            // The key goes through Encrypt and Decrypt first, so BuildLicense gets the decrypted
            // text; the asserts read the ref variable after the call.
            IDOLicense.BuildLicense(ref license, key.Encrypt().Decrypt());

            Assert.Equal(7, license.id);
            Assert.Equal("SN1", license.serialNumber);
            Assert.Equal(5, license.maxUsers);
            Assert.True(license.isActive);
            Assert.Equal("AA:BB", license.physicalAddr);
            Assert.Equal(new DateTime(2030, 1, 1), license.validTo);
            Assert.False(license.validFrom.HasValue);
            // One option before and one in the key, yet the result holds a single active option,
            // so the key's list is not appended to the existing one.
            Assert.Single(license.options);
            Assert.True(license.options[0].isActive);

            IDOLicense empty = new IDOLicense();
            // An empty key leaves the license unfilled instead of throwing.
            IDOLicense.BuildLicense(ref empty, "");
            Assert.False(empty.isActive);

            // Text that is not JSON throws a Json exception.
            Assert.ThrowsAny<JsonException>(() => IDOLicense.BuildLicense(ref empty, "garbage"));
        }

        [Fact]
        public void CardType_TempFieldsAreCopied_AndNotPartOfTheStoredJson()
        {
            IDO360_CardType card = new IDO360_CardType();
            List<TempField> fields = new List<TempField> { new TempField { TempFieldId = 3, TempFieldName = "Visitor" } };
            // SetTempFields keeps its own copy: clearing the caller's list, and the list
            // GetTempFields returns, still leaves the one entry.
            card.SetTempFields(fields);
            fields.Clear();
            card.GetTempFields().Clear();
            Assert.Single(card.GetTempFields());

            // After a JSON round trip the temp fields are gone, so they are not part of the
            // serialized card; the converter ID comes back as -1.
            IDO360_CardType loaded = JsonConvert.DeserializeObject<IDO360_CardType>(JsonConvert.SerializeObject(card));
            Assert.Empty(loaded.GetTempFields());
            Assert.Equal(-1, loaded.converterSettings.uid1.ConverterID);

            // Setting null gives an empty list, not null.
            card.SetTempFields(null);
            Assert.Empty(card.GetTempFields());
        }

        [Fact]
        public void ScriptButtonWrapper_IsValid()
        {
            // IsValid rejects null, a package with no ScriptText, and text that is only
            // whitespace.
            Assert.False(ScriptButtonWrapper.IsValid(null));
            Assert.False(ScriptButtonWrapper.IsValid(JsonConvert.DeserializeObject<ScriptPackage>("{}")));
            Assert.False(ScriptButtonWrapper.IsValid(new ScriptPackage { ScriptText = "  " }));
            Assert.True(ScriptButtonWrapper.IsValid(JsonConvert.DeserializeObject<ScriptPackage>("{\"ScriptText\":\"SELECT 1\"}")));
        }

        [Fact]
        public async Task CloudServices_PostJsonWithToken_AndFailOnErrorStatus()
        {
            // Port 0 lets the OS choose a free port; the probe is stopped so the HttpListener can
            // bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string baseUrl = "http://127.0.0.1:" + port + "/";

            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(baseUrl);
                listener.Start();
                // serviceUrl is static, so the calls below reach this listener.
                IDCloudServices.serviceUrl = baseUrl;
                List<string> seen = new List<string>();

                Task server = Task.Run(async () =>
                {
                    for (int i = 0; i < 3; i++)
                    {
                        HttpListenerContext ctx = await listener.GetContextAsync();
                        string body;
                        using (StreamReader reader = new StreamReader(ctx.Request.InputStream))
                            body = reader.ReadToEnd();
                        // Method, path, Authorization header and body are joined with spaces, so a
                        // request without the header leaves two spaces, as seen[0] expects.
                        seen.Add(ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " " + ctx.Request.Headers["Authorization"] + " " + body);
                        string answer = ctx.Request.Url.AbsolutePath == "/GetClientToken" ? "tok-1" : "aW1n";
                        // Only UpdateClientSettings gets status 500, to check the error path; the
                        // other two get 200.
                        ctx.Response.StatusCode = ctx.Request.Url.AbsolutePath == "/UpdateClientSettings" ? 500 : 200;
                        byte[] bytes = Encoding.UTF8.GetBytes(answer);
                        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        ctx.Response.Close();
                    }
                });

                // The response body is returned as the token, and this call sends no Bearer
                // header.
                Assert.Equal("tok-1", await IDCloudServices.GetClientToken("Commission A", new AdvancedSettings()));
                CloudServiceResponse image = await IDCloudServices.GetImage("tok-1", 42, null);
                Assert.Equal("aW1n", image.ResponseContent);
                // The 500 answer makes UpdateClientSettings throw HttpRequestException.
                await Assert.ThrowsAsync<HttpRequestException>(() => IDCloudServices.UpdateClientSettings("tok-1", "s", "f", "b", 3, new AdvancedSettings()));
                // Awaiting the server makes sure all three requests are recorded before seen is
                // read.
                await server;

                // The expected bodies show the JSON field names each call sends: commissionName,
                // id and mailSubject.
                Assert.Equal("POST /GetClientToken  {\"commissionName\":\"Commission A\"}", seen[0]);
                Assert.Equal("POST /GetImage Bearer tok-1 {\"id\":42}", seen[1]);
                Assert.StartsWith("POST /UpdateClientSettings Bearer tok-1 {\"mailSubject\":\"s\"", seen[2]);
            }
        }
    }
}
