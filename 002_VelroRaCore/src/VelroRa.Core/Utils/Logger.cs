/*
 * Console logging with a timestamp carrying up to three fraction digits; [Conditional("DEBUG")]
 * removes the calls, and their argument evaluation, from builds without DEBUG.
 */
using System;
using System.Diagnostics;
namespace VelroRa.Core.Utils {
	public static class Logger{
    [Conditional("DEBUG")]
    public static void addError( String message, Exception e ){
    	// Prints the exception message before the caller's message; e must not be null.
    	Console.WriteLine( string.Format("[{0:HH:mm:ss FFF}] [ERROR] {2} {1}",DateTime.Now,message,e.Message) );
    }

    [Conditional("DEBUG")]
    public static void addDebug( String message ){
    	Console.WriteLine( string.Format("[{0:HH:mm:ss FFF}] [DEBUG] {1}",DateTime.Now,message) );
    }
	}
}
