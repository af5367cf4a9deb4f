/*
 * Parses text of the form ARES/command/... into a command with its parameters, and returns ERROR
 * for empty text, fewer than three slash-separated parts, a prefix other than ARES, or a command
 * name that fails to parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class QrDecodeResult
    {
        public QrCommands Command;
        /// <summary>
        /// Left null on every ERROR result; on success the list starts with the command name.
        /// </summary>
        public List<string> Parameters;
    }

    public class QrCodeUtility
    {
        public static QrDecodeResult DecodeQr(string qrCodeAsString)
        {
            if(String.IsNullOrEmpty(qrCodeAsString))
            {
                return new QrDecodeResult() { Command = QrCommands.ERROR };                
            }
            var qrCodeParts = qrCodeAsString.Split('/');
            // The prefix, the command and at least one more part are needed, so "ARES/X" with two
            // parts fails.
            if (qrCodeParts.Length < 3)
            {
                return new QrDecodeResult() { Command = QrCommands.ERROR };
            }
            if(qrCodeParts[0] != "ARES")
            {
                return new QrDecodeResult() { Command = QrCommands.ERROR };
            }
            // A command name that QrCommands does not define gives ERROR too.
            if (!Enum.TryParse(qrCodeParts[1], out QrCommands command))
            {
                return new QrDecodeResult() { Command = QrCommands.ERROR };
            }
            return new QrDecodeResult()
            {
                Command = command,
                Parameters = qrCodeParts.Skip(1).ToList()
            };
        }
    }
}
