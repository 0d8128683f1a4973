/*
 * Covers the engine's data-operate factory and the step runner of an operater. The factory is
 * expected to hand back one cached operate per content type, to ignore a null replacement, and to
 * reject entities whose table is not its own. The runner is expected to skip blank and zero-count
 * operations, stop at the first failing child, and leave the failing operation and the list
 * position readable afterwards.
 */
using System;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Engine;
using Renrafen.ToolBox.Tool.Engine.DataOperate;
using Renrafen.ToolBox.Tool.Engine.Operater;
using Xunit;

namespace Tests
{
    public class EngineTests
    {
        class TestOperater : ParentOperater
        {
            public TestOperater() : base(7) { }
        }

        [Fact]
        public void DataOperateFactoryCachesOneOperatePerContentType()
        {
            // Initial installs the factories that the static lookups below go through, so it must
            // run first.
            BaseEngine.Initial(new DataOperateFactory(), new UploaderFactory(), new GatherFactory());
            BaseDataOperate pages = BaseEngine.DataOperateFactory.GetBaseDataOperate(ContentTypeEnum.CPages);
            BaseDataOperate title = DataOperateFactory.GetDataOperate(ContentTypeEnum.ItemTitle);

            // A second lookup of the same content type returns the same cached instance.
            Assert.Same(pages, DataOperateFactory.GetDataOperate(ContentTypeEnum.CPages));
            Assert.NotSame(pages, title);
            Assert.Equal("sys_api", title.MainTableName);
            Assert.IsType<ApiOperate>(DataOperateFactory.GetDataOperate(ContentTypeEnum.Custom));

            // Setting null is expected to leave the cached operate in place.
            DataOperateFactory.SetDataOperate(ContentTypeEnum.CPages, null);
            Assert.Same(pages, DataOperateFactory.GetDataOperate(ContentTypeEnum.CPages));

            // Table names are expected to match regardless of case, so SYS_API passes against
            // sys_api while sp_item throws.
            pages.CheckUploadEntity(new EntityCustom("SYS_API"));
            Assert.Throws<Exception>(() => pages.CheckUploadEntity(new EntityCustom("sp_item")));
        }

        [Fact]
        public void OperaterSkipsBlankOperationsAndReturnsTheFirstFailure()
        {
            TestOperater operater = new TestOperater();
            operater.CurDataOpeType = new DataOpeType { OpeType = OpeTypeEnum.GatherData, ContentType = ContentTypeEnum.CPages };
            GatherStep step = new GatherStep();
            step.AddOperate(new BaseOperate { OperateType = OperateTypeEnum.Blank });
            // With TotalCount 0 the click is expected to run zero times, so it cannot fail.
            step.AddOperate(new BaseOperate { OperateType = OperateTypeEnum.Click, TotalCount = 0 });
            BaseOperate list = new BaseOperate { OperateType = OperateTypeEnum.OperateList, TotalCount = 2 };
            step.AddOperate(list);
            // 店铺尺寸输入要读同一步骤中【特殊输入】操作的结果，步骤中没有时是配置错误
            list.AddChildOpe(new BaseOperate { OperateType = OperateTypeEnum.SelectCapacityCountry, CssSelection = "#size" });

            Exception ex = operater.ExcuteStep(step);

            Assert.Contains("特殊输入", ex.Message);
            Assert.Equal("#size", operater.CurOpe.CssSelection);
            // The failure is expected to leave the list's OpeIndex at 1 and to clear InOperate, so
            // a later step can start.
            Assert.Equal(1, list.OpeIndex);
            Assert.False(operater.InOperate);
        }
    }
}
