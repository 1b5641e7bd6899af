/*
 * Checks the plain rules of the global view models without any MVC host. It covers PagedModel's
 * paging arithmetic and its list store per PagingId, the lower bound on PagedInputModel.PageSize,
 * and how DisplayReportModel derives its title level from its messages. It also covers how
 * Attributes merges values under existing keys, ButtonModel id numbering and copying, and how
 * BritetorInputModel joins prefix and name. The paged lists and the button ids depend on state
 * shared between instances, so those assertions compare one instance against another rather than
 * against fixed values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Rendering;
using OBDALIA.Mobile.ViewModels.Models.Global;
using Xunit;

namespace OBDALIA.Mobile.Tests.ViewModels
{
    public class ViewModelRulesTests
    {
        /// <summary>
        /// Every message gets the same text, so only the levels differ between cases.
        /// </summary>
        private static DisplayMessageModel[] Messages(params DisplayMessageLevel[] levels) => levels.Select(l => new DisplayMessageModel("m", l)).ToArray();

        [Fact]
        public void PagedModel_CountsAndSlicesPages_AndKeepsOneListPerPagingId()
        {
            // 31 items give three pages, and PageIndex is zero-based, so index 2 is the last page;
            // it holds only item 30, which means 15 items per page.
            var paged = new PagedModel<string>(Enumerable.Range(0, 31).Select(i => i.ToString()).ToList()) { PageIndex = 2 };
            // A new model given an existing PagingId sees the list stored under that id, so it
            // needs no data and counts 31 items.
            var samePaging = new PagedModel<string> { PagingId = paged.PagingId };
            var other = new PagedModel<string>();

            Assert.Equal(3, paged.PageCount);
            Assert.Equal(new[] { "30" }, paged.PagedItems);
            // Page labels are one-based, so index 2 is shown as 3.
            Assert.Equal("3", paged.GetPageLabel(2));
            Assert.Equal((false, 31), (samePaging.NeedsData, samePaging.ItemCount));
            // A model with no list and a new id reports NeedsData with zero items and zero pages.
            Assert.Equal((true, 0, 0), (other.NeedsData, other.ItemCount, other.PageCount));
            // After an item is added and the list is then set to null, the model has no items but
            // no longer reports NeedsData, so the added item is not kept.
            other.ListItems.Add("lost");
            other.ListItems = null;
            Assert.Equal((false, 0), (other.NeedsData, other.ItemCount));

            // Parallel requests each get their own id and keep their own list.
            var parallel = new PagedModel<string>[200000];
            Parallel.For(0, parallel.Length, i => parallel[i] = new PagedModel<string>(new List<string> { i.ToString() }));
            Assert.Equal(parallel.Length, parallel.Select(p => p.PagingId).Distinct().Count());
            Assert.Equal(Enumerable.Range(0, parallel.Length).Select(i => i.ToString()), parallel.Select(p => p.ListItems.Single()));
        }

        [Fact]
        public void PagedInputModel_PageSize_IgnoresValuesBelowOne()
        {
            var input = new PagedInputModel();
            Assert.Equal(15, input.PageSize);

            // The value 1 is accepted, while the later 0 and -5 are ignored, so the last valid
            // value stays.
            input.PageSize = 1;
            input.PageSize = 0;
            input.PageSize = -5;

            Assert.Equal(1, input.PageSize);
        }

        [Fact]
        public void DisplayReportModel_TitleTakesTheSharedLevel_OrTheHighestOfMixedOnes()
        {
            // When all messages share a level, the title takes that level; mixed levels take the
            // highest, with Error above Info and Success; no messages give Info, and a null title
            // gives Blank.
            Assert.Equal(DisplayMessageLevel.Warning, new DisplayReportModel("t", Messages(DisplayMessageLevel.Warning, DisplayMessageLevel.Warning)).Title.Level);
            Assert.Equal(DisplayMessageLevel.Error, new DisplayReportModel("t", Messages(DisplayMessageLevel.Info, DisplayMessageLevel.Error, DisplayMessageLevel.Success)).Title.Level);
            Assert.Equal(DisplayMessageLevel.Info, new DisplayReportModel("t", Messages()).Title.Level);
            Assert.Equal(DisplayMessageLevel.Blank, new DisplayReportModel(null).Title.Level);

            var report = new DisplayReportModel("t");
            // AddMessage updates the title level as messages arrive; a later message without a
            // level is added as Info and does not lower the Error title.
            report.AddMessage("a", DisplayMessageLevel.Error);
            Assert.Equal(DisplayMessageLevel.Error, report.Title.Level);
            report.AddMessage("c");
            Assert.Equal(DisplayMessageLevel.Error, report.Title.Level);
            Assert.Equal(DisplayMessageLevel.Info, report.Messages.Last().Level);
        }

        [Fact]
        public void Attributes_AppendToPresentKeys()
        {
            // Add returns the instance, so the calls chain.
            var attributes = new Attributes().Add("class", "a").Add("id", "x");
            // Setting an existing key through the indexer appends to its value with a space
            // instead of replacing it, and merging another Attributes does the same.
            attributes["class"] = "b";
            attributes.Add(new Attributes().Add("class", "c").Add("data-x", "1"));
            // Writing into the Keys array leaves the stored keys unchanged, and keys keep their
            // first insertion order.
            attributes.Keys[0] = "changed";

            Assert.Equal("a b c", attributes["class"]);
            Assert.Equal(new[] { "class", "id", "data-x" }, attributes.Keys);
            Assert.Equal(new[] { "a b c", "x", "1" }, attributes.Values);
            // A missing key gives null rather than throwing.
            Assert.Null(attributes["missing"]);
        }

        [Fact]
        public void ButtonModel_CountsIds_CopiesAttributesAndClasses_AndKeepsBtn()
        {
            var button = new ButtonModel { Href = "/home", MainType = ButtonMainType.Danger, TranslateCode = 7, Classes = new List<string> { "wide" } };
            button.Attributes.Add("data-x", "1");
            var next = new ButtonModel();
            // The copy keeps the id, href, main type, translate code and attributes, and its
            // classes end with btn after wide, like the original's.
            var copy = button.Copy();
            var withBtn = new List<string> { "btn", "x" };
            // A list that already holds btn is left exactly as it was when assigned to Classes.
            next.Classes = withBtn;

            // Ids are btn- followed by a counter, and each new button takes the next number, so
            // next's id is one above button's.
            Assert.Equal("btn-" + (long.Parse(button.Id.Substring(4)) + 1), next.Id);
            Assert.Equal((button.Id, "/home", ButtonMainType.Danger, 7L), (copy.Id, copy.Href, copy.MainType, copy.TranslateCode));
            Assert.Equal(new[] { "1" }, copy.Attributes.Values);
            Assert.Equal(new[] { "wide", "btn" }, copy.Classes);
            Assert.Equal(new[] { "wide", "btn" }, button.Classes);
            Assert.Equal(new[] { "btn", "x" }, withBtn);
        }

        [Fact]
        public void BritetorInputModel_NameWithPrefix_JoinsTrimmedPrefixWithADot()
        {
            // Prefix and name are trimmed and joined with a dot, and a blank prefix gives the name
            // alone.
            Assert.Equal("Item.Lot", new BritetorInputModel { Prefix = " Item ", Name = " Lot " }.NameWithPrefix);
            Assert.Equal("Lot", new BritetorInputModel { Prefix = "  ", Name = "Lot" }.NameWithPrefix);
        }
    }
}
