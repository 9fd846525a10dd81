using System;

namespace 多级参数放大
{
   /// <summary>
   /// Delegate type for handlers taking one string and returning nothing.
   /// </summary>
   public delegate void GetPassword(String Pass);
   /// <summary>
   /// Same signature as GetPassword, yet the two delegate types aren't interchangeable.
   /// </summary>
   public delegate void SendSign(String Sign); 
}
