/*
 * Decrypts hex-encoded DES text and strips paging markup from the plaintext. Decode parses the hex
 * ciphertext, takes key and IV from hexStr2ByteArr, decrypts in ECB mode, reads the bytes as GBK
 * and hands the text to RemovePageNum. That method cuts either the div holding a page marker or,
 * when isPc is false, the anchor around a given span text via RemovePageAhref. byteArr2HexStr is
 * the inverse of hexStr2ByteArr.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.IO;
using System.Text;
namespace RENNOTIA.Common
{
    public class MyDesAlgorithm
    {
        //解密函数(问题)：crm的解密
        public static string Decode(string sKey, string pToDecrypt, bool isPc)
        {
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Mode = CipherMode.ECB;
            // Each two hex characters give one byte; with an odd length the last character is
            // dropped, so "0A1" yields the single byte 0x0A.
            byte[] inputByteArray = new byte[pToDecrypt.Length / 2];
            int i, j;
            for (i = 0; i < (pToDecrypt.Length / 2); i++)
            {
                j = (Convert.ToInt32(pToDecrypt.Substring(i * 2, 2), 16));
                inputByteArray[i] = (byte)j;
            }
            // The key must be 16 hex characters, giving the 8 bytes a DES key needs; the same
            // bytes are also set as the IV.
            des.Key = hexStr2ByteArr(sKey);
            des.IV = hexStr2ByteArr(sKey);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            // FlushFinalBlock decrypts the last block and strips its padding; without it the tail
            // of the plaintext would be missing from ms.
            cs.FlushFinalBlock();
            string returnStr = RemovePageNum(System.Text.Encoding.GetEncoding("GBK").GetString(ms.ToArray()), isPc);
            return returnStr;
        }
        public static string byteArr2HexStr(byte[] arrB)
        {
            int iLen = arrB.Length;
            // 每个byte用两个字符才能表示，所以字符串的长度是数组长度的两倍
            StringBuilder sb = new StringBuilder(iLen * 2);
            for (int i = 0; i < iLen; i++)
            {
                int intTmp = arrB[i];
                // 把负数转换为正数
                while (intTmp < 0)
                {
                    intTmp = intTmp + 256;
                }
                // 小于0F的数需要在前面补0
                if (intTmp < 16)
                {
                    sb.Append("0");
                }
                sb.Append(Convert.ToString(intTmp, 16));
            }
            return sb.ToString();
        }

        public static byte[] hexStr2ByteArr(String strIn)
        {
            char[] arrB = strIn.ToArray();
            int iLen = arrB.Length;

            // 两个字符表示一个字节，所以字节数组长度是字符串长度除以2
            byte[] arrOut = new byte[iLen / 2];
            for (int i = 0; i < iLen; i = i + 2)
            {
                // The input must have even length; on an odd length the last pair would run past
                // the array and the String constructor throws.
                String strTmp = new String(arrB, i, 2);
                arrOut[i / 2] = Convert.ToByte(strTmp, 16);
            }
            return arrOut;
        }

        //去除页码
        private static string RemovePageNum(string pagePrviewContent, bool isPc)
        {
            string returnStr = pagePrviewContent;
            if (!string.IsNullOrEmpty(pagePrviewContent))
            {
                if (isPc)
                {
                    // Only the first occurrence of the marker is handled, and the text comes back
                    // unchanged when the marker is absent.
                    int nIndexPic = pagePrviewContent.IndexOf("melrorix_page_");
                    if (nIndexPic > -1)
                    {
                        //要想获取到sogou_page_所在的div块的标签头，应该先截取到这个字符串
                        string frontPicContent = pagePrviewContent.Substring(0, nIndexPic + 1);
                        // The div to remove is the last one opened before the marker, so a marker
                        // inside that div's attributes or text is covered.
                        int nLastIndexDiv = frontPicContent.LastIndexOf("<div");
                        string strContentNoFrontPic = pagePrviewContent.Substring(nLastIndexDiv);
                        //当从这个<div位置截取字符串之后，离它最近的</div>就是第一个闭合标签
                        int index_Closed_div = strContentNoFrontPic.IndexOf("</div>");
                        int index_div_endTag = index_Closed_div + nLastIndexDiv;

                        //这个div可能包含其他div标签，所以还要找到这些div对应的闭合标签
                        string frontPartOfDiv = pagePrviewContent.Substring(nLastIndexDiv + "<div".Length, index_div_endTag - nLastIndexDiv - "<div".Length + 1);
                        // Counts occurrences by length difference: each removed "<div" shortens
                        // the string by four, so one nested div gives countOfdiv 1.
                        int countOfdiv = (frontPartOfDiv.Length - frontPartOfDiv.Replace("<div", "").Length) / "<div".Length;
                        int endPos_div = index_div_endTag;
                        int closedTagLen = "</div>".Length;
                        if (countOfdiv > 0)
                        {
                            string cutedStr = pagePrviewContent.Substring(index_div_endTag + closedTagLen);
                            // Each nested div consumes one more closing tag, and endPos_div moves
                            // to the start of that tag. Example: "<div
                            // id=melrorix_page_><div>1</div></div>tail" has one nested div, so the
                            // second </div> is reached and only "tail" remains.
                            while (countOfdiv > 0)
                            {
                                int index_div = cutedStr.IndexOf("</div>");
                                if (index_div > -1)
                                {
                                    endPos_div = endPos_div + index_div + closedTagLen;
                                    cutedStr = cutedStr.Substring(index_div + closedTagLen);
                                    countOfdiv--;
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }

                        // Removes from the opening <div through the end of the last closing tag
                        // found.
                        returnStr = pagePrviewContent.Remove(nLastIndexDiv, endPos_div - nLastIndexDiv + "</div>".Length);
                    }

                }
                else
                {
                    returnStr = RemovePageAhref(pagePrviewContent, "<span>下一页");

                }

            }
            return returnStr;
        }

        private static string RemovePageAhref(string pagePriviewContent, string strPattern)
        {

            int n = pagePriviewContent.IndexOf(strPattern);
            string returnStr = pagePriviewContent;
            if (n != -1)
            {
                string frontContent = pagePriviewContent.Substring(0, n + 1);
                int nLastIndexA = frontContent.LastIndexOf("<a");
                string endContent = pagePriviewContent.Substring(n + 1);
                // endContent starts at n+1, so adding only n gives one less than the true position
                // of "/a>"; the +1 in the removal length makes up for it.
                int nIndexAA = endContent.IndexOf("/a>") + n;
                // Example: in "x<a><span>P</a>y" with the pattern at 4, the cut runs from 1
                // through the closing ">", leaving "xy".
                returnStr = pagePriviewContent.Remove(nLastIndexA, nIndexAA + "/a>".Length - nLastIndexA + 1);
            }
            return returnStr;
        }
    }
}
