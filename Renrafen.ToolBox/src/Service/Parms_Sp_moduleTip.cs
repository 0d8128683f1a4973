/*
 * Carries one module tip's values as six read-write properties, each backed by a private field, in
 * a class derived from BaseVerifyParms; the setters store values without any checks.
 */
using System;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Service
{
    public class Parms_Sp_moduleTip : BaseVerifyParms
    {
        /// <summary>
        /// Fields that are never set keep their defaults: id is 0 and the strings are null.
        /// </summary>
        private int  _id;
		private String  _name;
		private String  _nameShort;
		private String  _version;
		private String  _content;
		/// <summary>
		/// If never assigned, this stays DateTime.MinValue rather than the current time.
		/// </summary>
		private DateTime  _modifyTime;
		 public int id
         {
             get{ return _id;}
             set{ _id = value;}
         }
		 public String name
         {
             get{ return _name;}
             set{ _name = value;}
         }
		 public String nameShort
         {
             get{ return _nameShort;}
             set{ _nameShort = value;}
         }
		 public String version
         {
             get{ return _version;}
             set{ _version = value;}
         }
		 public String content
         {
             get{ return _content;}
             set{ _content = value;}
         }
		 public DateTime modifyTime
         {
             get{ return _modifyTime;}
             set{ _modifyTime = value;}
         }
    }
}
