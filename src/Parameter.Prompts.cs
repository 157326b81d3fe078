/*
 * Switches the form's user-facing message texts between English and Chinese by overwriting the
 * same 31 prompt fields declared with the other fields. PromptZH writes exactly the Chinese values
 * those fields start with, so calling it restores the startup texts. Nothing is switched
 * automatically; whichever method ran last decides what later messages show.
 */
namespace 串口测试
{
    public partial class Parameter
    {
        /// <summary>
        /// 英语提示信息
        /// </summary>
        private void PromptEN()
        {
            // Several English entries, such as " Read failed" and " Success!", begin with a space,
            // so when they are appended to other text the words stay apart. The Chinese texts need
            // no such space.
            this.wjydk = "File is open";
            this.dqsb = " Read failed";
            this.bfdqsb = " Partial read failure";
            this.dqcg = " Read successfully";
            this.tishi = "Prompt";
            this.chenggong = " Success!";
            this.shibai = " Fail!";
            this.dryhsj = "Import User Data ";
            this.drcg = " Imported successfully";
            this.drsb = " Import failed";
            this.drwc = "Import complete!";
            this.qbdrcg = "User data is imported successfully!";
            this.qbdrsb = "All user data import failed!";
            this.szjcqsb = "Set register failed";
            this.dqjcqsb = "Read register failed";
            this.sjwx = "data is invalid";
            this.zdjcq = "This is a read-only memory and cannot be written";
            this.szzccfw = "Set value out of range";
            this.szjcqcg = "Set register success";
            this.qxzck = "Please select serial port";
            this.sbcs = "Update data failed --> Failures:";
            this.gxsjsb = "Update data failed";
            this.sjgxz = "data update";
            this.dqbjxx = "current alarm information:";
            this.bjsb = "Alarm information failed to read";
            this.bcdqz = "The current value has been saved to the user's Excel file!";
            this.ljwk = "If it is an empty path, please use Save As.";
            // Ends with two spaces, the same spacing the English user-data grid headers use before
            // the file suffix.
            this.yhsj = "User data  ";
            this.wazexcel = "Unable to create Excel object, maybe Excel is not installed on your computer";
            this.bcwjsb = "An error occurred while saving the file!";
            this.bcwjcg = "Save Excel file successfully!";
        }
        /// <summary>
        /// 中文提示信息 
        /// </summary>
        private void PromptZH()
        {
            // Each value here equals the field's initializer, so switching back and forth any
            // number of times always gives the same two sets of texts.
            this.wjydk = "文件已打开";
            this.dqsb = "读取失败";
            this.bfdqsb = "部分读取失败";
            this.dqcg = "读取成功";
            this.tishi = "提示";
            this.chenggong = "成功！";
            this.shibai = "失败！";
            this.dryhsj = "导入用户数据";
            this.drcg = "导入成功";
            this.drsb = "导入失败";
            this.drwc = "导入完成！";
            this.qbdrcg = "用户数据全部导入成功！";
            this.qbdrsb = "用户数据全部导入失败！";
            this.szjcqsb = "设置寄存器失败";
            this.dqjcqsb = "读取寄存器失败";
            this.sjwx = "数据无效";
            this.zdjcq = "此为只读存储器，不能写入";
            this.szzccfw = "设置值超出范围";
            this.szjcqcg = "设置寄存器成功";
            this.qxzck = "请选择串口";
            this.sbcs = "更新数据失败-->失败次数：";
            this.gxsjsb = "更新数据失败";
            this.sjgxz = "数据更新中";
            this.dqbjxx = "当前报警信息：";
            this.bjsb = "报警信息读取失败";
            this.bcdqz = "当前值已保存到用户的Excel文件！";
            this.ljwk = "若为空路径，请使用另存为。";
            this.yhsj = "用户数据";
            this.wazexcel = "无法创建Excel对象，可能您的电脑未安装Excel";
            this.bcwjsb = "保存文件时出错！";
            this.bcwjcg = "保存Excel文件成功！";
        }

    }
}
