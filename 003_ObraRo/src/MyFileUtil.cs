/*
 * Compares two files byte for byte, and copies a directory tree by recursing into subfolders and
 * overwriting files already at the target.
 */
using System.IO;

public class MyFileUtil
{
  public MyFileUtil()
  {
  }

  public static bool compareFiles(string srcName, string destName)
  {
    FileStream fileStream1 = new FileStream(srcName, FileMode.Open, FileAccess.Read);
    FileStream fileStream2 = new FileStream(destName, FileMode.Open, FileAccess.Read);
    // Different lengths settle the comparison without reading. FileStream throws if either file is
    // missing.
    if (fileStream1.Length != fileStream2.Length)
    {
      ((Stream) fileStream1).Close();
      ((Stream) fileStream2).Close();
      return false;
    }
    int num1;
    int num2;
    do
    {
      num1 = fileStream1.ReadByte();
      num2 = fileStream2.ReadByte();
    }
    while (num1 == num2 && num1 != -1);
    ((Stream) fileStream1).Close();
    ((Stream) fileStream2).Close();
    // Equal only when both streams reach end (-1) together after matching every byte.
    return num1 - num2 == 0;
  }

  public static void CopyWholeFolder(string sourcePath, string destPath)
  {
    DirectoryInfo dirInfo1 = new DirectoryInfo(sourcePath);
    DirectoryInfo dirInfo2 = new DirectoryInfo(destPath);
    MyFileUtil.CopyAll(dirInfo1, dirInfo2);
  }

  public static void CopyAll(DirectoryInfo source, DirectoryInfo target)
  {
    // The target folder is made first so CopyTo has somewhere to write; each subfolder is then
    // copied by recursion.
    if (!Directory.Exists(target.FullName))
      Directory.CreateDirectory(target.FullName);
    foreach (FileInfo fileInfo in source.GetFiles())
    {
      System.Console.WriteLine("Copying {0}\\{1}", (object) target.FullName, (object) fileInfo.Name);
      FileInfo fileInfo1 = fileInfo.CopyTo(Path.Combine(target.ToString(), fileInfo.Name), true);
    }
    foreach (DirectoryInfo directory in source.GetDirectories())
    {
      DirectoryInfo destDirName = target.CreateSubdirectory(directory.Name);
      MyFileUtil.CopyAll(directory, destDirName);
    }
  }
}
