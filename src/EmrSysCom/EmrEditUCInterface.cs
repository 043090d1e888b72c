namespace ELBEREX.EmrSysCom
{
    /// <summary>
    /// 宿主程序调用的编辑控件接口
    /// </summary>
    public interface EmrEditUCInterface
    {
        /// <summary>能否关闭</summary>
        bool getCloseFlag();

        /// <summary>切换当前病人</summary>
        void setPatientInfo(string strPatientID, int nVisitID);

        /// <summary>检查未保存的修改，询问是否保存</summary>
        bool cmdCheckIsUnSave();
    }
}
