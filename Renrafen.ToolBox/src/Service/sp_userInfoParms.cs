/*
 * Carries one user account record as a parameter object: identity, group and level, area code,
 * login history, a decryption IV and key, a daily recharge count and date, two start and end
 * validity windows, a remark and timestamps. It holds data and declares no methods of its own.
 */
using System;
using Renrafen.ApiClient;

namespace Renrafen.ToolBox.Service
{
    /// <summary>
    /// The value-type properties other than id are nullable, so an unset value stays null rather
    /// than reading as 0 or DateTime.MinValue; id is Int64 and reads 0 when never assigned.
    /// </summary>
    public class sp_userInfoParms : BaseVerifyParms
    {
        //请求参数
        public Int64 id { get; set; }
        //用户组
        public string limitsName { get; set; }
        //用户名
        public string userName { get; set; }
        //真实姓名
        public string realName { get; set; }
        //编号
        public string sequence { get; set; }
        //账号级别
        public Int32? userLevel { get; set; }
        //片区代码
        public string code { get; set; }
        //最后登陆时间
        public DateTime? lastLoginTime { get; set; }
        //登陆IP
        public string loginIP { get; set; }
        //登陆次数
        public Int32? loginCount { get; set; }
        //解密IV
        public string IV { get; set; }
        //解密key
        public string key { get; set; }
        //每日已充值次数
        public Int32? imageRechargeCount { get; set; }
        //上次充值日期
        public string imageRechargeDate { get; set; }
        //虾皮后台助手到期起始时间
        public DateTime? effectiveDateXPSHZS { get; set; }
        //虾皮后台助手到期结束时间
        public DateTime? expiryDateXPSHZS { get; set; }
        //虾皮管家到期起始时间
        public DateTime? effectiveDateXPGJ { get; set; }
        //虾皮管家到期结束时间
        public DateTime? expiryDateXPGJ { get; set; }
        //备注
        public string remark { get; set; }
        //修改时间
        public DateTime? modifyTime { get; set; }
        //创建时间
        public DateTime? createTime { get; set; }
    }
}
