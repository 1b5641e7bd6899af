/*
 * Runs the TypeScript export of the assembly that holds ConvertToTypescriptAttribute through
 * BRITETORTypescriptVisitor into a StringWriter and checks fragments of the generated text. It
 * then drives the visitor directly on a hand-built namespace to pin down its exact output. The
 * first test checks three things: each mapped source namespace is announced by a comment and
 * renamed, fields typed by other exported models carry a TYPE-INFO comment, and dotted members
 * appear only as IGNORE comments. The second test compares the whole output, so any change to the
 * visitor's indentation, line breaks or comment format breaks it.
 */
using System;
using System.IO;
using OBDALIA.Mobile.Code.Attributes;
using Reinforced.Typings;
using Reinforced.Typings.Ast;
using Reinforced.Typings.Ast.TypeNames;
using Xunit;

namespace OBDALIA.Mobile.Tests.ViewModels
{
    public class TypescriptExportTests
    {
        /// <summary>
        /// Joins with Environment.NewLine, so the expected multi-line blocks only match if the
        /// visitor's output uses the same line separator as the running platform.
        /// </summary>
        private static string Lines(params string[] lines) => string.Join(Environment.NewLine, lines);

        [Fact]
        public void Export_WritesTheMarkedClassesUnderTheBritetorNamespaces()
        {
            var writer = new StringWriter();

            // The assembly is found through the attribute type, so adding or removing exportable
            // types there changes the text checked below.
            TsExporter.Export(typeof(ConvertToTypescriptAttribute).Assembly, new BRITETORTypescriptVisitor(writer, new ExportContext()));
            var ts = writer.ToString();

            // A mapped namespace is preceded by a tab-indented comment giving the source namespace
            // and its target, here for the MVC rendering types.
            Assert.Contains(Lines("\t//Microsoft.AspNetCore.Mvc.Rendering => BRITETOR.API.Others", "namespace BRITETOR.API.Others {"), ts);
            Assert.Contains("\t\tAttributes: { Keys: string[]; Values: string[]; };", ts);
            Assert.Contains(Lines(
                "\t//OBDALIA.Mobile.ViewModels.Models.Global => BRITETOR.API.Models.Global",
                "namespace BRITETOR.API.Models.Global {"), ts);
            // Fields typed by other exported models are preceded by TYPE-INFO comments showing the
            // mapped name, and arrays keep their [] suffix; the boolean fields in the same block
            // have no such comment.
            Assert.Contains(Lines(
                "\texport interface DisplayReportModel {",
                "\t\t// TYPE-INFO: Reinforced.Typings.Ast.TypeNames.RtSimpleTypeName() => BRITETOR.API.Models.Global.DisplayMessageModel",
                "\t\tTitle: BRITETOR.API.Models.Global.DisplayMessageModel;",
                "\t\t// TYPE-INFO: Reinforced.Typings.Ast.TypeNames.RtSimpleTypeName() => BRITETOR.API.Models.Global.DisplayMessageModel[]",
                "\t\tMessages: BRITETOR.API.Models.Global.DisplayMessageModel[];",
                "\t\t// TYPE-INFO: Reinforced.Typings.Ast.TypeNames.RtSimpleTypeName() => BRITETOR.API.Others.ButtonModel[]",
                "\t\tButtons: BRITETOR.API.Others.ButtonModel[];",
                "\t\tWithIndividualMessages: boolean;",
                "\t\tShowCloseButton: boolean;",
                "\t}"), ts);
            Assert.Contains("\t\tBookingDate: string | null;", ts);
            Assert.Contains("\t\tMainType: number;", ts);
            Assert.Contains("\t\tCurrentItem: any;", ts);
            // A member whose name contains dots is written only as an IGNORE comment, and the
            // DoesNotContain check makes sure no field declaration for it slips through.
            Assert.Contains("\t\t// IGNORE: System.Collections.IList.IsFixedSize", ts);
            Assert.DoesNotContain("IsFixedSize:", ts);
        }

        [Fact]
        public void Visit_UnmappedNamesStayAsTheyAre_AndDottedMembersAreOnlyComments()
        {
            var writer = new StringWriter();
            // This namespace name matches no mapping, so it is written unchanged, as is field A's
            // type; only the TYPE-INFO comment of I.B shows a mapped name.
            var ns = new RtNamespace { Name = "OBDALIA.Mobile.Other" };
            ns.Interfaces.Add(new RtInterface { Name = "I" });
            ns.Interfaces[0].Fields.Add(new RtField { Identifier = new RtIdentifier("A"), Type = new RtSimpleTypeName("OBDALIA.Mobile.Other.X") });
            // The dotted identifier turns this field into an IGNORE comment, but its type-info
            // line is still written before it.
            ns.Interfaces[0].Fields.Add(new RtField { Identifier = new RtIdentifier("I.B"), Type = new RtSimpleTypeName("OBDALIA.Mobile.ViewModels.Models.Y") });

            new BRITETORTypescriptVisitor(writer, new ExportContext()).Visit(ns);

            // This is an exact comparison, and the trailing empty string stands for the final line
            // break after the closing brace.
            Assert.Equal(Lines(
                "namespace OBDALIA.Mobile.Other {",
                "\texport interface I {",
                "\t\tA: OBDALIA.Mobile.Other.X;",
                "\t\t// TYPE-INFO: Reinforced.Typings.Ast.TypeNames.RtSimpleTypeName() => BRITETOR.API.Models.Y",
                "\t\t// IGNORE: I.B",
                "\t}",
                "}",
                ""), writer.ToString());
        }
    }
}
