/*
 * Engine exception that keeps the operation type passed at construction alongside its message and
 * exposes it through the read-only OpeType.
 */
using System;

namespace Renrafen.ToolBox.Engine
{
    /// <summary>
    /// 引擎执行采集或上传时的异常
    /// </summary>
    public class SysEngineException : Exception
    {
        private OpeTypeEnum _opeType;

        public SysEngineException(OpeTypeEnum opeType, string message)
            : base(message)
        {
            _opeType = opeType;
        }

        public OpeTypeEnum OpeType
        {
            get { return _opeType; }
        }
    }
}
