/*
 * Tests the rule-based validation of ChangeableViewModel. It uses a small Server model with two
 * error rules and one warning rule, and a Dialog that registers a Server as its sub-model. The
 * tests check messages, severities, whole-model and single-property validation, the DetectChanges
 * mode, the Validated and ValidationErrorRaised events, and the static ValidationHelpers
 * predicates. Every body runs through UiThread.Run.
 */
using System.ComponentModel;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Xunit;

namespace Garvanex.Shell.Tests.Infrastructure
{
    public class ValidationTests
    {
        /// <summary>
        /// Each rule takes the property it reports on, the object it checks, a predicate that is
        /// true when valid, and a message factory. Rules given no severity block Validate. The
        /// Warning rule is reported but does not block.
        /// </summary>
        private sealed class Server : ChangeableViewModel
        {
            public Server()
            {
                AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => "Title is empty");
                // The message is built from the model at the moment it is checked, so Port = 70000
                // yields "Port 70000 is invalid".
                AddValidationRule(() => Port, () => this, x => ValidationHelpers.IsValidPort(x.Port), x => string.Format("Port {0} is invalid", x.Port));
                // Port 8080 passes IsValidPort and fails only this rule, so it gives a warning and
                // no error.
                AddValidationRule(() => Port, () => this, x => x.Port != 8080, x => "8080 is busy", ValidationSeverity.Warning);
            }

            public string Title { get; set; }

            public int Port { get; set; }
        }

        [Fact]
        public void BrokenErrorRuleBlocksValidateAndGivesItsMessage()
        {
            UiThread.Run(() =>
            {
                // A whitespace-only Title fails the first rule, while Port 80 passes both port
                // rules, so Title holds the only error.
                var server = new Server { Title = " ", Port = 80 };

                Assert.False(server.Validate());
                var error = server.LastValidationResult.GetError(nameof(Server.Title));
                Assert.Equal("Title is empty", error.Message);
                Assert.Same(server, error.Source);
                // The IDataErrorInfo indexer gives the same message per property, which is how
                // WinForms binding sees it.
                Assert.Equal("Title is empty", ((IDataErrorInfo)server)[nameof(Server.Title)]);

                server.Title = "main";
                // UpdateState runs after the change, and the Title error is expected to be gone
                // from LastValidationResult even before Validate is called again.
                server.UpdateState();
                Assert.Null(server.LastValidationResult.GetError(nameof(Server.Title)));
                Assert.True(server.Validate());
                Assert.Empty(server.LastValidationResult.ValidationErrors);
            });
        }

        [Fact]
        public void MessageIsBuiltFromTheCurrentValues()
        {
            UiThread.Run(() =>
            {
                // A Title of "a" is valid; 70000 fails IsValidPort, so Port holds the only error.
                var server = new Server { Title = "a", Port = 70000 };

                Assert.False(server.Validate());
                Assert.Equal("Port 70000 is invalid", server.LastValidationResult.GetError(nameof(Server.Port)).Message);
                // ValidateProperty checks only the named property's rules, so Title passes while
                // the model as a whole is invalid.
                Assert.False(server.ValidateProperty(nameof(Server.Port)));
                Assert.True(server.ValidateProperty(nameof(Server.Title)));
            });
        }

        [Fact]
        public void WarningIsReportedButDoesNotBlock()
        {
            UiThread.Run(() =>
            {
                // Only the warning rule fails here, so Validate returns true and the result holds
                // exactly one entry, with Warning severity.
                var server = new Server { Title = "a", Port = 8080 };

                Assert.True(server.Validate());
                var warning = Assert.Single(server.LastValidationResult.ValidationErrors);
                Assert.Equal(ValidationSeverity.Warning, warning.Severity);
                Assert.True(server.LastValidationResult.HasWarnings);
            });
        }

        [Fact]
        public void DetectChangesOnlyValidationRunsNoRules()
        {
            UiThread.Run(() =>
            {
                // Null Title and port 0 would break both error rules, yet with DetectChanges
                // Validate still returns true.
                var server = new Server { Title = null, Port = 0, Validation = ValidatableViewModel.ValidationType.DetectChanges };

                Assert.True(server.Validate());
            });
        }

        /// <summary>
        /// Inner starts with an empty Title (an error) and port 1 (valid). RegisterSubModel makes
        /// Inner's errors count toward the Dialog's own Validate.
        /// </summary>
        private sealed class Dialog : ChangeableViewModel
        {
            public Dialog()
            {
                Inner = new Server { Title = "", Port = 1 };
                RegisterSubModel(() => Inner);
            }

            public Server Inner { get; }
        }

        [Fact]
        public void SubModelErrorsBlockTheParentAndValidatedIsRaised()
        {
            UiThread.Run(() =>
            {
                var dialog = new Dialog();
                var validated = 0;
                dialog.Validated += (s, e) => validated++;
                ValidationErrorEventArgs raised = null;
                dialog.ValidationErrorRaised += (s, e) => raised = e;

                // Validated fires once even when validation fails, and the single error names the
                // inner Server as its Source, not the dialog.
                Assert.False(dialog.Validate());
                Assert.Equal(1, validated);
                Assert.Same(dialog.Inner, Assert.Single(dialog.LastValidationResult.ValidationErrors).Source);

                // RaiseValidationError hands the last result to ValidationErrorRaised handlers in
                // e.Result, which is still invalid here.
                dialog.RaiseValidationError();
                Assert.False(raised.Result.IsValid);
            });
        }

        /// <summary>
        /// Each InlineData row runs once: a three-part dotted address and a name with '_' or '!'
        /// are rejected.
        /// </summary>
        [Theory]
        [InlineData("10.0.0.1", true)]
        [InlineData("10.0.1", false)]
        [InlineData("server-01.example.com", true)]
        [InlineData("bad_host!", false)]
        public void HostNames(string host, bool valid)
        {
            UiThread.Run(() =>
            {
                Assert.Equal(valid, ValidationHelpers.IsValidHostName(host));
            });
        }

        [Fact]
        public void OtherHelpers()
        {
            UiThread.Run(() =>
            {
                Assert.True(5.IsInRange(0, 10));
                Assert.False(11.IsInRange(0, 10));
                Assert.False(ValidationHelpers.IsValidPort(0));
                // An email list separated by ';' is valid only when every entry is valid.
                Assert.True(ValidationHelpers.IsValidEmailList("a@b.com; c@d.org"));
                Assert.False(ValidationHelpers.IsValidEmailList("a@b.com; nope"));
                // Spaces around entries are trimmed, ',' and ';' both separate entries, the empty
                // entry between ",;" is dropped, and the result is joined with ';'.
                Assert.Equal("a@b.com;c@d.org", ValidationHelpers.TrimValueList(" a@b.com ,; c@d.org "));
                Assert.True(ValidationHelpers.IsValidHostPort("host:8080"));
                // A port of 99999 is out of range, so the host:port pair is rejected.
                Assert.False(ValidationHelpers.IsValidHostPort("host:99999"));
                // An unbalanced "(" is reported as false, not thrown as an exception.
                Assert.False(ValidationHelpers.ValidateRegexp("(", System.Text.RegularExpressions.RegexOptions.None));
                Assert.True(ValidationHelpers.IsValidUrl("https://example.com/x"));
            });
        }
    }
}
