namespace LB_SmartVisionLoginUI;

/// <summary>
/// Implementers supply the names, a logo file and the key used for it.
/// </summary>
public interface ICommonData_Loading
{
    /// <summary>
    /// 程序名称
    /// </summary>
    string applicationName { get; }

    /// <summary>
    /// 软件内部名称
    /// </summary>
    string appdesignerName { get; }

    /// <summary>
    /// logo文件名称
    /// </summary>
    string logoFile { get; }

    /// <summary>
    /// Logo文件加密关键词
    /// </summary>
    string strKey { get; }
}
