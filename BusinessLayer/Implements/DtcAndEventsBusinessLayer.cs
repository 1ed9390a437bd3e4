/*
 * Gathers diagnostic trouble codes from the ECU. It reads three device groups, passed as the byte
 * selectors 1, 2 and 4, then adds the codes that a new Nm257Translator derives from the ECU status
 * error bits. The error bits are polled, for up to 50 reads, until a non-empty value arrives.
 */
using BusinessLayer.Interfaces;
using BusinessLayer.Model;
using BusinessLayer.Recursos;
using DeviceAccess.Interfaces;
using Nm257Translator.Implements;
using System;
using System.Collections.Generic;

namespace BusinessLayer.Implements
{
    public class DtcAndEventsBusinessLayer : BusinessLayerBase, IDtcAndEventsBusinessLayer
    {
        IWriter _writer;
        public DtcAndEventsBusinessLayer(IWriter writer, IReader reader, Nm257Translator.Implements.Nm257Translator nm257Imp) : base(writer, reader, nm257Imp)
        {
            _writer = writer;
        }


        public List<Nm257Translator.Implements.Nm257Translator.DTCDTO> GetDTCs()
        {
            Nm257Translator.Implements.Nm257Translator n = new Nm257Translator.Implements.Nm257Translator();
            List<Nm257Translator.Implements.Nm257Translator.DTCDTO> r = new List<Nm257Translator.Implements.Nm257Translator.DTCDTO>();
            byte active = 1;
            byte stored = 2;
            byte eol = 4;
            try
            {
                r.AddRange(_writer.GetDTCMessages(active , 0 ));
                r.AddRange(_writer.GetDTCMessages(stored , 0 ));
                r.AddRange(_writer.GetDTCMessages(eol ,0));
            }
            catch (Exception)
            {
                // A failure in any of the three reads discards the codes gathered so far and
                // surfaces only the localized read-error message.
                throw new Exception(Resources.ErrorWhileReadingDTCs);
            }

            var errorbits =  GetErrorBits(); 
            r.AddRange(n.getDTCbyError(errorbits.ErrorBits));
                
            return r;
        }
        //obtenemos el error ignorando los reintento ya que las dtc son variables
        public EcuStatusDTO GetErrorBits()
        {
            EcuStatusDTO status = new EcuStatusDTO();
            int attempt = 0;
            do
            {
                status = GetEcuState(true);
                attempt++;
            } while (string.IsNullOrEmpty(status.ErrorBits)&& attempt < 50);
            return status;
        }
        public bool ResetDTC()
        {
            return base.ResetDTC();
        }

    }
}
